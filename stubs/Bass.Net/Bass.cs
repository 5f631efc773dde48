// Stand-in for the BASS audio library's .NET wrapper (Bass.Net), written for this project.
// This machine has no sound card: the device is stood in, the data work is real.
// Output channels run on a clock at their byte rate; the capture device and the mixer deliver
// their data in real time from a background thread (see PushChannel).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Un4seen.Bass {

    public static class BassNet {

        // The stand-in holds no key and takes no registration as valid: it registers nothing.
        public static void Registration(string email, string registrationKey) {
        }
    }

    public static class Bass {

        internal static readonly object Sync = new object();
        internal static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        private static readonly Dictionary<BASSConfig, int> config = new Dictionary<BASSConfig, int>();
        private static int lastHandle;
        private static bool initialised;
        private static bool recordInitialised;
        // The capture device's one input keeps its state across BASS_RecordFree, like a card's mixer.
        private static bool inputOn = true;
        private static float inputVolume = 1f;

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win) {
            lock (Sync) {
                // -1 is the default device, 1 the first (and only) one, 0 "no sound".
                if (initialised || device < -1 || device > 1) {
                    return false;
                }
                initialised = true;
                return true;
            }
        }

        public static bool BASS_GetInfo(BASS_INFO info) {
            if (!Initialised) {
                return false;
            }
            // Only dsver is set in this stub; the real BASS_GetInfo also fills the other BASS_INFO
            // fields, such as speakers, frequency and latency, from the output device.
            info.dsver = 9;
            return true;
        }

        // No plugin can be loaded here.
        public static int BASS_PluginLoad(string file) {
            return 0;
        }

        public static bool BASS_SetConfig(BASSConfig option, int value) {
            lock (Sync) {
                // Any option and value is stored and true is returned in this stub, unlike BASS,
                // whose BASS_SetConfig returns false for an option it does not know.
                config[option] = value;
            }
            return true;
        }

        // A value never set reads as BASS's documented default (500 ms buffer, 100 ms period).
        public static int BASS_GetConfig(BASSConfig option) {
            lock (Sync) {
                int value;
                if (config.TryGetValue(option, out value)) {
                    return value;
                }
            }
            // Every unset option other than the buffer reads as 100 in this stub, while real BASS
            // gives each option its own default rather than one shared value.
            return option == BASSConfig.BASS_CONFIG_BUFFER ? 500 : 100;
        }

        // Stops and frees every output channel (streams and mixers); recording has BASS_RecordFree.
        public static bool BASS_Free() {
            lock (Sync) {
                if (!initialised) {
                    return false;
                }
                initialised = false;
            }
            Remove(ch => !ch.Record);
            return true;
        }

        // offset and length are not supported: the stream is always the whole file.
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags) {
            if (!Initialised) {
                return 0;
            }
            // Only WAV files open in this stub; real BASS_StreamCreateFile also decodes MP3, MP2,
            // MP1, OGG and AIFF files.
            WavFile wav = WavFile.Read(file, false);
            if (wav == null) {
                return 0;
            }
            StreamChannel ch = new StreamChannel();
            ch.Freq = wav.Rate;
            ch.Chans = wav.Chans;
            ch.Bits = wav.Bits;
            ch.Length = wav.DataLength / ch.FrameBytes * ch.FrameBytes;
            ch.Loop = ( flags & BASSFlag.BASS_SAMPLE_LOOP ) != 0;
            return AddChannel(ch);
        }

        public static bool BASS_StreamFree(int handle) {
            return Remove(ch => ch.Handle == handle && !ch.Record);
        }

        public static bool BASS_ChannelPlay(int handle, bool restart) {
            Channel ch = Find(handle);
            if (ch == null) {
                return false;
            }
            lock (Sync) {
                return ch.Play(restart);
            }
        }

        public static bool BASS_ChannelPause(int handle) {
            Channel ch = Find(handle);
            if (ch == null) {
                return false;
            }
            Thread thread;
            lock (Sync) {
                if (ch.Active != BASSActive.BASS_ACTIVE_PLAYING) {
                    return false;
                }
                thread = ch.Halt(BASSActive.BASS_ACTIVE_PAUSED);
            }
            Wait(thread);
            return true;
        }

        // Keeps the position. On a record or mixer channel it returns once the delivery thread
        // has finished, so no callback runs after it (unless called from that callback).
        public static bool BASS_ChannelStop(int handle) {
            Channel ch = Find(handle);
            if (ch == null) {
                return false;
            }
            Halt(ch, BASSActive.BASS_ACTIVE_STOPPED);
            return true;
        }

        public static BASSActive BASS_ChannelIsActive(int handle) {
            Channel ch = Find(handle);
            if (ch == null) {
                return BASSActive.BASS_ACTIVE_STOPPED;
            }
            lock (Sync) {
                return ch.Active;
            }
        }

        public static long BASS_ChannelGetPosition(int handle) {
            Channel ch = Find(handle);
            if (ch == null) {
                return -1;
            }
            lock (Sync) {
                return ch.Position;
            }
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos) {
            StreamChannel ch = Find(handle) as StreamChannel;
            if (ch == null) {
                return false;
            }
            lock (Sync) {
                return ch.Seek(pos);
            }
        }

        public static long BASS_ChannelGetLength(int handle) {
            StreamChannel ch = Find(handle) as StreamChannel;
            return ch == null ? -1 : ch.Length;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos) {
            Channel ch = Find(handle);
            if (ch == null || pos < 0) {
                return -1;
            }
            return pos / ( (double)ch.Freq * ch.FrameBytes );
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos) {
            Channel ch = Find(handle);
            if (ch == null || pos < 0) {
                return -1;
            }
            return (long)( pos * ch.Freq + 1e-6 ) * ch.FrameBytes;
        }

        public static bool BASS_ChannelGetInfo(int handle, BASS_CHANNELINFO info) {
            Channel ch = Find(handle);
            if (ch == null) {
                return false;
            }
            // Only freq, chans, origres and flags are filled in this stub; the real call also sets
            // fields such as ctype and filename.
            info.freq = ch.Freq;
            info.chans = ch.Chans;
            info.origres = ch.Bits;
            info.flags = ch.Bits == 8 ? BASSFlag.BASS_SAMPLE_8BITS : ch.Bits == 32 ? BASSFlag.BASS_SAMPLE_FLOAT : BASSFlag.BASS_DEFAULT;
            StreamChannel stream = ch as StreamChannel;
            if (stream != null && stream.Loop) {
                info.flags |= BASSFlag.BASS_SAMPLE_LOOP;
            }
            return true;
        }

        // The volume is only kept: there is no output to apply it to.
        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value) {
            Channel ch = Find(handle);
            // Only BASS_ATTRIB_VOL is accepted in this stub; the real call also takes other
            // attributes, such as BASS_ATTRIB_PAN and BASS_ATTRIB_FREQ.
            if (ch == null || attrib != BASSAttribute.BASS_ATTRIB_VOL) {
                return false;
            }
            lock (Sync) {
                ch.Volume = value;
            }
            return true;
        }

        public static bool BASS_RecordGetDeviceInfo(int device, BASS_DEVICEINFO info) {
            // This stub has one capture device, number 0, with a fixed name; real BASS enumerates
            // the machine's recording devices.
            if (device != 0) {
                return false;
            }
            info.name = "Stand-in capture device";
            info.flags = BASSDeviceInfo.BASS_DEVICE_ENABLED | BASSDeviceInfo.BASS_DEVICE_DEFAULT;
            return true;
        }

        public static bool BASS_RecordInit(int device) {
            lock (Sync) {
                // -1 is the default device, which is device 0.
                if (recordInitialised || device < -1 || device > 0) {
                    return false;
                }
                recordInitialised = true;
                return true;
            }
        }

        // Frees every record channel; returns once their delivery threads have finished.
        public static bool BASS_RecordFree() {
            lock (Sync) {
                if (!recordInitialised) {
                    return false;
                }
                recordInitialised = false;
            }
            Remove(ch => ch.Record);
            return true;
        }

        public static string BASS_RecordGetInputName(int input) {
            return RecordInitialised && input == 0 ? "Stand-in input" : null;
        }

        public static BASSInput BASS_RecordGetInput(int input) {
            float volume = 0f;
            return (BASSInput)BASS_RecordGetInput(input, ref volume);
        }

        // -1 past the last input, else the input's flags; volume is 0..1.
        public static int BASS_RecordGetInput(int input, ref float volume) {
            lock (Sync) {
                if (!recordInitialised || input != 0) {
                    return -1;
                }
                volume = inputVolume;
                // Only the on/off flag comes back in this stub; the real BASS_RecordGetInput also
                // puts the input's type, a BASS_INPUT_TYPE_ value, in the high bits.
                return (int)( inputOn ? BASSInput.BASS_INPUT_NONE : BASSInput.BASS_INPUT_OFF );
            }
        }

        // A negative volume leaves the volume as it is.
        public static bool BASS_RecordSetInput(int input, BASSInput flags, float volume) {
            lock (Sync) {
                if (!recordInitialised || input != 0) {
                    return false;
                }
                if (( flags & BASSInput.BASS_INPUT_OFF ) != 0) {
                    inputOn = false;
                } else if (( flags & BASSInput.BASS_INPUT_ON ) != 0) {
                    inputOn = true;
                }
                if (volume >= 0) {
                    inputVolume = Math.Min(volume, 1f);
                }
                return true;
            }
        }

        public static bool BASS_RecordGetInfo(BASS_RECORDINFO info) {
            if (!RecordInitialised) {
                return false;
            }
            BASSRecordFormat all = 0;
            // This stub reports every BASSRecordFormat flag and leaves the other BASS_RECORDINFO
            // fields unset, whereas the real call reports the device's own formats, its input
            // count and its rate.
            foreach (BASSRecordFormat f in Enum.GetValues(typeof(BASSRecordFormat))) {
                all |= f;
            }
            info.formats = all;
            return true;
        }

        // The data comes from the WAV file named by BASS_CAPTURE_FILE (silence where it is unset);
        // an unreadable file fails the start with 0.
        public static int BASS_RecordStart(int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user) {
            if (!RecordInitialised || freq <= 0 || chans <= 0) {
                return 0;
            }
            WavFile source = null;
            string path = Environment.GetEnvironmentVariable("BASS_CAPTURE_FILE");
            if (!string.IsNullOrEmpty(path)) {
                source = WavFile.Read(path, true);
                if (source == null) {
                    return 0;
                }
            }
            PushChannel ch = new PushChannel(freq, chans, flags);
            ch.Record = true;
            ch.Source = source;
            ch.Proc = proc;
            ch.User = user;
            int handle = AddChannel(ch);
            if (( flags & BASSFlag.BASS_RECORD_PAUSE ) == 0) {
                BASS_ChannelPlay(handle, false);
            }
            return handle;
        }

        internal static bool Initialised {
            get { lock (Sync) { return initialised; } }
        }

        private static bool RecordInitialised {
            get { lock (Sync) { return recordInitialised; } }
        }

        // The gain the capture input applies to its samples: its volume, or 0 while it is off.
        internal static float InputGain {
            get { lock (Sync) { return inputOn ? inputVolume : 0f; } }
        }

        internal static int NewHandle() {
            lock (Sync) {
                return ++lastHandle;
            }
        }

        internal static int AddChannel(Channel ch) {
            lock (Sync) {
                ch.Handle = NewHandle();
                channels[ch.Handle] = ch;
                return ch.Handle;
            }
        }

        internal static Channel Find(int handle) {
            lock (Sync) {
                Channel ch;
                channels.TryGetValue(handle, out ch);
                return ch;
            }
        }

        internal static bool AddTap(int handle, Tap tap) {
            lock (Sync) {
                Channel ch;
                if (!channels.TryGetValue(handle, out ch)) {
                    return false;
                }
                ch.Taps.Add(tap);
                return true;
            }
        }

        // Detaches the taps that match (all of them when which is null) and returns them.
        internal static List<Tap> RemoveTaps(int handle, Func<Tap, bool> which) {
            List<Tap> gone = new List<Tap>();
            lock (Sync) {
                Channel ch;
                if (channels.TryGetValue(handle, out ch)) {
                    gone = ch.Taps.FindAll(t => which == null || which(t));
                    ch.Taps.RemoveAll(t => gone.Contains(t));
                }
            }
            return gone;
        }

        // Stops the channel and waits for its delivery thread, unless that is the calling thread.
        private static void Halt(Channel ch, BASSActive state) {
            Thread thread;
            lock (Sync) {
                thread = ch.Halt(state);
            }
            Wait(thread);
        }

        private static void Wait(Thread thread) {
            if (thread != null && thread != Thread.CurrentThread) {
                thread.Join();
            }
        }

        // Stops and frees the matching channels, closing their encoders and waveform taps.
        private static bool Remove(Func<Channel, bool> which) {
            List<Channel> gone = new List<Channel>();
            lock (Sync) {
                foreach (Channel ch in channels.Values) {
                    if (which(ch)) {
                        gone.Add(ch);
                    }
                }
                foreach (Channel ch in gone) {
                    channels.Remove(ch.Handle);
                }
            }
            foreach (Channel ch in gone) {
                Halt(ch, BASSActive.BASS_ACTIVE_STOPPED);
                List<Tap> taps;
                lock (Sync) {
                    taps = new List<Tap>(ch.Taps);
                    ch.Taps.Clear();
                }
                foreach (Tap tap in taps) {
                    tap.Close();
                }
            }
            return gone.Count > 0;
        }
    }

    // Something that takes in a channel's data as it is delivered: an encoder or a waveform.
    internal abstract class Tap {
        internal virtual bool IsEncoder {
            get { return true; }
        }

        internal abstract void Take(byte[] data, int length);

        internal abstract void Close();
    }

    // Bits is 8 (unsigned), 16 (signed little endian) or 32 (float); samples are interleaved.
    // Fields marked "under Bass.Sync" are only touched while holding that lock.
    internal abstract class Channel {
        internal int Handle;
        internal int Freq;
        internal int Chans;
        internal int Bits;
        internal bool Record;
        internal float Volume = 1f;
        internal readonly List<Tap> Taps = new List<Tap>();

        internal int FrameBytes {
            get { return Chans * Bits / 8; }
        }

        internal abstract BASSActive Active { get; }

        internal abstract long Position { get; }

        internal abstract bool Play(bool restart);

        // Returns the delivery thread the caller must wait for, if any.
        internal abstract Thread Halt(BASSActive state);
    }

    // A file stream: no data is decoded (there is no output); its position runs on the clock.
    internal sealed class StreamChannel : Channel {
        internal long Length;
        internal bool Loop;
        private BASSActive state = BASSActive.BASS_ACTIVE_STOPPED;
        private long anchorFrame;
        private long anchorTicks;
        private bool ended;

        private long Frame() {
            if (state != BASSActive.BASS_ACTIVE_PLAYING) {
                return anchorFrame;
            }
            long frame = anchorFrame + (long)( ( Bass.Clock.ElapsedTicks - anchorTicks ) * (double)Freq / Stopwatch.Frequency );
            long total = Length / FrameBytes;
            if (frame < total) {
                return frame;
            }
            if (Loop && total > 0) {
                return frame % total;
            }
            state = BASSActive.BASS_ACTIVE_STOPPED;
            ended = true;
            anchorFrame = total;
            return total;
        }

        internal override BASSActive Active {
            get { Frame(); return state; }
        }

        internal override long Position {
            get { return Frame() * FrameBytes; }
        }

        // Resumes where it was, or from the start when asked to or when it had played to its end.
        internal override bool Play(bool restart) {
            long frame = Frame();
            if (state == BASSActive.BASS_ACTIVE_PLAYING && !restart) {
                return true;
            }
            anchorFrame = restart || ended ? 0 : frame;
            anchorTicks = Bass.Clock.ElapsedTicks;
            ended = false;
            state = BASSActive.BASS_ACTIVE_PLAYING;
            return true;
        }

        internal override Thread Halt(BASSActive newState) {
            anchorFrame = Frame();
            state = newState;
            return null;
        }

        internal bool Seek(long pos) {
            if (pos < 0 || pos > Length) {
                return false;
            }
            anchorFrame = pos / FrameBytes;
            anchorTicks = Bass.Clock.ElapsedTicks;
            ended = false;
            return true;
        }
    }

    // A record channel (samples from Source) or a mixer (silence: it has no sources). While it
    // plays, a thread delivers the data due in real time about every 20 ms to its taps and Proc.
    internal sealed class PushChannel : Channel {
        internal WavFile Source;
        internal RECORDPROC Proc;
        internal IntPtr User;
        private long delivered;
        private BASSActive state = BASSActive.BASS_ACTIVE_STOPPED;
        private Runner runner;
        private readonly float[] one = new float[1];

        internal PushChannel(int freq, int chans, BASSFlag flags) {
            Freq = freq;
            Chans = chans;
            Bits = ( flags & BASSFlag.BASS_SAMPLE_FLOAT ) != 0 ? 32 : ( flags & BASSFlag.BASS_SAMPLE_8BITS ) != 0 ? 8 : 16;
        }

        internal override BASSActive Active {
            get { return state; }
        }

        internal override long Position {
            get { return delivered; }
        }

        internal override bool Play(bool restart) {
            if (restart) {
                delivered = 0;
            }
            if (state != BASSActive.BASS_ACTIVE_PLAYING) {
                state = BASSActive.BASS_ACTIVE_PLAYING;
                runner = new Runner(this);
            }
            return true;
        }

        internal override Thread Halt(BASSActive newState) {
            Runner r = runner;
            runner = null;
            if (newState == BASSActive.BASS_ACTIVE_STOPPED || state == BASSActive.BASS_ACTIVE_PLAYING) {
                state = newState;
            }
            if (r == null) {
                return null;
            }
            r.Stopping = true;
            return r.Thread;
        }

        private sealed class Runner {
            internal readonly Thread Thread;
            internal volatile bool Stopping;
            private readonly PushChannel ch;

            internal Runner(PushChannel ch) {
                this.ch = ch;
                Thread = new Thread(Run);
                Thread.IsBackground = true;
                Thread.Name = "BASS stand-in delivery";
                Thread.Start();
            }

            private void Run() {
                long start = Bass.Clock.ElapsedTicks;
                long sent = 0;
                byte[] block = new byte[0];
                IntPtr memory = IntPtr.Zero;
                int capacity = 0;
                try {
                    while (!Stopping) {
                        Thread.Sleep(20);
                        long due = (long)( ( Bass.Clock.ElapsedTicks - start ) * (double)ch.Freq / Stopwatch.Frequency ) - sent;
                        if (Stopping || due <= 0) {
                            continue;
                        }
                        int length = (int)due * ch.FrameBytes;
                        if (block.Length < length) {
                            block = new byte[length];
                        }
                        long first;
                        Tap[] taps;
                        lock (Bass.Sync) {
                            first = ch.delivered / ch.FrameBytes;
                            ch.delivered += length;
                            taps = ch.Taps.ToArray();
                        }
                        sent += due;
                        ch.Fill(block, first, (int)due);
                        foreach (Tap tap in taps) {
                            tap.Take(block, length);
                        }
                        if (ch.Proc == null || Stopping) {
                            continue;
                        }
                        if (capacity < length) {
                            Marshal.FreeHGlobal(memory);
                            memory = Marshal.AllocHGlobal(length);
                            capacity = length;
                        }
                        Marshal.Copy(block, 0, memory, length);
                        if (!ch.Proc(ch.Handle, memory, length, ch.User)) {
                            lock (Bass.Sync) {
                                if (ch.runner == this) {
                                    ch.Halt(BASSActive.BASS_ACTIVE_STOPPED);
                                }
                            }
                        }
                    }
                } finally {
                    Marshal.FreeHGlobal(memory);
                }
            }
        }

        private void Fill(byte[] block, long firstFrame, int frames) {
            if (Source == null) {
                for (int i = frames * FrameBytes - 1; i >= 0; i--) {
                    block[i] = Bits == 8 ? (byte)128 : (byte)0;
                }
                return;
            }
            float gain = Bass.InputGain;
            int bytes = Bits / 8;
            int offset = 0;
            for (int i = 0; i < frames; i++) {
                for (int c = 0; c < Chans; c++) {
                    float v = gain * Source.Sample(firstFrame + i, Freq, c, Chans);
                    if (Bits == 8) {
                        block[offset] = (byte)Math.Max(0, Math.Min(255, (int)Math.Floor(v * 128 + 0.5) + 128));
                    } else if (Bits == 16) {
                        int s = Math.Max(-32768, Math.Min(32767, (int)Math.Floor(v * 32768 + 0.5)));
                        block[offset] = (byte)s;
                        block[offset + 1] = (byte)( s >> 8 );
                    } else {
                        one[0] = v;
                        Buffer.BlockCopy(one, 0, block, offset, 4);
                    }
                    offset += bytes;
                }
            }
        }
    }

    // A PCM WAV file (8/16-bit integer or 32-bit float): its format, and its samples if read.
    internal sealed class WavFile {
        internal int Rate;
        internal int Chans;
        internal int Bits;
        internal long DataLength;
        private byte[] data;
        private long frames;

        // null when the file can't be read or is no WAV of a supported format.
        internal static WavFile Read(string path, bool withData) {
            try {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (BinaryReader r = new BinaryReader(fs)) {
                    if (fs.Length < 12 || Id(r) != "RIFF") {
                        return null;
                    }
                    r.ReadUInt32();
                    if (Id(r) != "WAVE") {
                        return null;
                    }
                    WavFile wav = null;
                    while (fs.Length - fs.Position >= 8) {
                        string id = Id(r);
                        long size = r.ReadUInt32();
                        long next = fs.Position + size + ( size & 1 );
                        if (id == "fmt " && size >= 16) {
                            int tag = r.ReadUInt16();
                            wav = new WavFile();
                            wav.Chans = r.ReadUInt16();
                            wav.Rate = r.ReadInt32();
                            r.ReadBytes(6);
                            wav.Bits = r.ReadUInt16();
                            if (tag == 0xFFFE && size >= 26) {
                                r.ReadBytes(8);
                                tag = r.ReadUInt16();
                            }
                            bool pcm = tag == 1 && ( wav.Bits == 8 || wav.Bits == 16 );
                            if (!( pcm || tag == 3 && wav.Bits == 32 ) || wav.Chans < 1 || wav.Rate < 1) {
                                return null;
                            }
                        } else if (id == "data" && wav != null) {
                            wav.DataLength = Math.Min(size, fs.Length - fs.Position);
                            if (withData) {
                                wav.data = r.ReadBytes((int)wav.DataLength);
                                wav.frames = wav.data.Length / ( wav.Chans * wav.Bits / 8 );
                            }
                            return wav;
                        }
                        fs.Position = next;
                    }
                    return null;
                }
            } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException) {
                return null;
            }
        }

        private static string Id(BinaryReader r) {
            return Encoding.ASCII.GetString(r.ReadBytes(4));
        }

        // Sample c of output frame `frame` at `rate` Hz with `chans` channels: the nearest earlier
        // source frame; a mono output averages the source channels, others repeat them in turn.
        // Past the end of the file: silence.
        internal float Sample(long frame, int rate, int c, int chans) {
            long f = frame * Rate / rate;
            if (f >= frames) {
                return 0f;
            }
            if (chans > 1 || Chans == 1) {
                return Read(f, c % Chans);
            }
            float sum = 0f;
            for (int i = 0; i < Chans; i++) {
                sum += Read(f, i);
            }
            return sum / Chans;
        }

        private float Read(long frame, int c) {
            return Decode(data, (int)( ( frame * Chans + c ) * ( Bits / 8 ) ), Bits);
        }

        // The sample at byte `at` of 8-bit (unsigned), 16-bit or float data, as -1..1.
        internal static float Decode(byte[] data, int at, int bits) {
            if (bits == 8) {
                return ( data[at] - 128 ) / 128f;
            }
            if (bits == 16) {
                return (short)( data[at] | data[at + 1] << 8 ) / 32768f;
            }
            return BitConverter.ToSingle(data, at);
        }
    }
}
