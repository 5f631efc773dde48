/*
 * Writes 16-bit PCM WAV files from sample arrays and reads a WAV back into its format fields and
 * raw sample bytes, walking chunks until it reaches the sample chunk.
 */
using System.IO;

/// <summary>
/// Writes the WAV files the tests feed in and reads back the takes.
/// </summary>
internal sealed class Wav
{
    internal int Format;
    internal int Rate;
    internal int Channels;
    internal int Bits;
    internal byte[] Data;

    internal static void Write(string path, int rate, int channels, short[] samples)
    {
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(0x46464952);
            // The size counts the 36 header bytes after this field plus two bytes per sample; 100
            // samples gives 236.
            writer.Write(36 + samples.Length * 2);
            writer.Write(0x45564157);
            writer.Write(0x20746d66);
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)channels);
            writer.Write(rate);
            // The byte rate assumes 16-bit samples, so 44100 Hz stereo gives 176400.
            writer.Write(rate * channels * 2);
            writer.Write((short)(channels * 2));
            writer.Write((short)16);
            writer.Write(0x61746164);
            writer.Write(samples.Length * 2);
            foreach (short sample in samples)
                writer.Write(sample);
        }
    }

    internal static Wav Read(string path)
    {
        using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
        {
            Wav wav = new Wav();
            // Skips the 12-byte file header without checking it.
            reader.ReadBytes(12);
            while (true)
            {
                int id = reader.ReadInt32();
                int size = reader.ReadInt32();
                if (id == 0x61746164)
                {
                    // Returns at the sample chunk, so later chunks are ignored; a file without one
                    // runs out and throws.
                    wav.Data = reader.ReadBytes(size);
                    return wav;
                }
                // Odd-sized chunks carry a pad byte, so size 7 reads 8 bytes to stay aligned.
                byte[] chunk = reader.ReadBytes(size + (size & 1));
                if (id == 0x20746d66)
                {
                    wav.Format = chunk[0] | chunk[1] << 8;
                    // Channels and Bits each read only the low byte of their 16-bit fields.
                    wav.Channels = chunk[2];
                    wav.Rate = System.BitConverter.ToInt32(chunk, 4);
                    wav.Bits = chunk[14];
                }
            }
        }
    }
}
