// Stand-in for the BASS audio library's .NET wrapper (Bass.Net), written for this project.
// This machine has no sound card: the device is stood in, the data work is real.
// Add-ons: the mixer, the encoder (WAV files and command-line encoders) and Windows Media.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Un4seen.Bass.AddOn.Mix {

    public static class BassMix {

        // The mixer has no sources (nothing here adds one): while it plays it delivers silence in
        // its format, in real time, to the encoders on it. 0 before BASS_Init.
        public static int BASS_Mixer_StreamCreate(int freq, int chans, BASSFlag flags) {
            if (!Bass.Initialised || freq <= 0 || chans <= 0) {
                return 0;
            }
            return Bass.AddChannel(new PushChannel(freq, chans, flags));
        }
    }
}

namespace Un4seen.Bass.AddOn.Enc {

    public static class BassEnc {

        // Starts the command line's program (its first token, quotes honoured) with the rest of
        // the line as arguments, and writes the channel's data to its standard input as WAV.
        // Returns the encoder's handle, or 0 where the program can't be started.
        public static int BASS_Encode_Start(int handle, string cmdline, BASSEncode flags, ENCODEPROC proc, IntPtr user) {
            Channel ch = Bass.Find(handle);
            if (ch == null || string.IsNullOrWhiteSpace(cmdline)) {
                return 0;
            }
            string line = cmdline.Trim();
            int split = line[0] == '"' ? line.IndexOf('"', 1) : line.IndexOfAny(new[] { ' ', '\t' });
            if (split < 0) {
                split = line.Length;
            }
            string program = line[0] == '"' ? line.Substring(1, split - 1) : line.Substring(0, split);
            string arguments = split + 1 < line.Length ? line.Substring(split + 1).Trim() : "";
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            Process process;
            try {
                process = Process.Start(start);
            } catch (Exception) {
                return 0;
            }
            if (process == null) {
                return 0;
            }
            WavWriter writer = new WavWriter(ch, process.StandardInput.BaseStream, process, proc, user);
            if (!Bass.AddTap(handle, writer)) {
                writer.Close();
                return 0;
            }
            return writer.Handle;
        }

        // Stops every encoder on the channel, completing its output.
        public static bool BASS_Encode_Stop(int handle) {
            if (Bass.Find(handle) == null) {
                return false;
            }
            foreach (Tap tap in Bass.RemoveTaps(handle, t => t.IsEncoder)) {
                tap.Close();
            }
            return true;
        }

        // Opens a WAV file writer on the channel: null where the file can't be created.
        internal static WavWriter StartFile(int handle, string path, ENCODEPROC proc, IntPtr user) {
            Channel ch = Bass.Find(handle);
            if (ch == null) {
                return null;
            }
            FileStream file;
            try {
                file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException) {
                return null;
            }
            WavWriter writer = new WavWriter(ch, file, null, proc, user);
            if (!Bass.AddTap(handle, writer)) {
                writer.Close();
                return null;
            }
            return writer;
        }
    }

    // Writes a channel's data as a WAV stream: PCM for 8/16-bit, format tag 3 for float. The sizes
    // stay "unknown" (all ones) until Close, which fills them in where the output can seek.
    // Each block is flushed, so a file grows while recording.
    internal sealed class WavWriter : Tap {
        internal readonly int Handle = Bass.NewHandle();
        private readonly int channel;
        private readonly Stream output;
        private readonly Process process;
        private readonly ENCODEPROC proc;
        private readonly IntPtr user;
        private long dataBytes;
        private bool closed;

        internal WavWriter(Channel ch, Stream output, Process process, ENCODEPROC proc, IntPtr user) {
            channel = ch.Handle;
            this.output = output;
            this.process = process;
            this.proc = proc;
            this.user = user;
            MemoryStream header = new MemoryStream();
            BinaryWriter w = new BinaryWriter(header);
            w.Write(new[] { (byte)'R', (byte)'I', (byte)'F', (byte)'F' });
            w.Write(uint.MaxValue);
            w.Write(new[] { (byte)'W', (byte)'A', (byte)'V', (byte)'E', (byte)'f', (byte)'m', (byte)'t', (byte)' ' });
            w.Write(16);
            w.Write((short)( ch.Bits == 32 ? 3 : 1 ));
            w.Write((short)ch.Chans);
            w.Write(ch.Freq);
            w.Write(ch.Freq * ch.FrameBytes);
            w.Write((short)ch.FrameBytes);
            w.Write((short)ch.Bits);
            w.Write(new[] { (byte)'d', (byte)'a', (byte)'t', (byte)'a' });
            w.Write(uint.MaxValue);
            lock (this) {
                Write(header.ToArray(), (int)header.Length);
            }
        }

        internal override void Take(byte[] data, int length) {
            lock (this) {
                if (!closed && Write(data, length)) {
                    dataBytes += length;
                }
            }
        }

        internal override void Close() {
            lock (this) {
                if (closed) {
                    return;
                }
                try {
                    if (output.CanSeek) {
                        if (( dataBytes & 1 ) != 0) {
                            output.WriteByte(0);
                        }
                        BinaryWriter w = new BinaryWriter(output);
                        output.Position = 4;
                        w.Write((uint)Math.Min(uint.MaxValue, 36 + dataBytes + ( dataBytes & 1 )));
                        output.Position = 40;
                        w.Write((uint)Math.Min(uint.MaxValue, dataBytes));
                        w.Flush();
                    }
                } catch (IOException) {
                }
                End();
            }
        }

        // Caller holds the lock. False (and the writer ends) when the output has gone, e.g. an
        // encoder program that exited.
        private bool Write(byte[] data, int length) {
            try {
                output.Write(data, 0, length);
                output.Flush();
            } catch (IOException) {
                End();
                return false;
            }
            if (proc != null) {
                IntPtr memory = Marshal.AllocHGlobal(length);
                try {
                    Marshal.Copy(data, 0, memory, length);
                    proc(Handle, channel, memory, length, user);
                } finally {
                    Marshal.FreeHGlobal(memory);
                }
            }
            return true;
        }

        private void End() {
            closed = true;
            try {
                output.Dispose();
            } catch (IOException) {
            }
            if (process != null) {
                // Give the program the chance to finish its output.
                process.WaitForExit(10000);
                process.Dispose();
            }
        }
    }
}

namespace Un4seen.Bass.AddOn.Wma {

    public static class BassWma {

        // No Windows Media codec exists here.
        public static int[] BASS_WMA_EncodeGetRates(int freq, int chans, BASSWMAEncode flags) {
            return null;
        }
    }
}
