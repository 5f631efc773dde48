// Stand-in for the BASS audio library's .NET wrapper (Bass.Net), written for this project.
// This machine has no sound card: the device is stood in, the data work is real.
// Helpers: the recording waveform, the WAV and WMA encoder objects, and Visuals.
using System;
using System.Collections.Generic;
using System.Drawing;
using Un4seen.Bass.AddOn.Enc;

namespace Un4seen.Bass.Misc {

    // Thread-safe: the channel's delivery thread feeds it, RenderRecording may run on any thread,
    // and CreateBitmap on the UI thread.
    public sealed class WaveForm {
        private readonly object sync = new object();
        private readonly List<float> left = new List<float>();
        private readonly List<float> right = new List<float>();
        private readonly List<float> pending = new List<float>();
        private int channel;
        private Feed feed;

        public WaveForm() {
            FrameResolution = 0.02f;
            ColorBackground = Color.Black;
            ColorBeat = Color.Lime;
            ColorMarker = Color.Red;
        }

        // Seconds per frame.
        public float FrameResolution { get; set; }

        public Color ColorBackground { get; set; }

        public Color ColorBeat { get; set; }

        // Kept only: this stand-in draws no markers.
        public Color ColorMarker { get; set; }

        public int FramesRendered {
            get { lock (sync) { return left.Count; } }
        }

        // Binds the waveform to a recording channel and clears its frames. length and resolution
        // (the caller passes 5 and 2) make no difference here.
        public bool RenderStartRecording(int channel, int length, int resolution) {
            RenderStopRecording();
            Channel ch = Bass.Find(channel);
            if (ch == null) {
                return false;
            }
            lock (sync) {
                left.Clear();
                right.Clear();
                pending.Clear();
                feed = new Feed(this, ch, Math.Max(1, (int)Math.Round(FrameResolution * ch.Freq)));
                this.channel = channel;
            }
            return Bass.AddTap(channel, feed);
        }

        // Takes in what the channel delivered since the last call, as whole frames.
        public void RenderRecording() {
            lock (sync) {
                for (int i = 0; i < pending.Count; i += 2) {
                    left.Add(pending[i]);
                    right.Add(pending[i + 1]);
                }
                pending.Clear();
            }
        }

        // Unbinds it, taking in the rest of what was delivered (a last partial frame included).
        public void RenderStopRecording() {
            Feed f;
            lock (sync) {
                f = feed;
                feed = null;
            }
            if (f == null) {
                return;
            }
            Bass.RemoveTaps(channel, t => t == f);
            lock (sync) {
                f.Flush();
            }
            RenderRecording();
        }

        // Frames first..last (-1: from the first / to the last rendered) across the width, each
        // column a line from the left peak above the middle to the right peak below it.
        public Bitmap CreateBitmap(int width, int height, int frameStart, int frameEnd, bool highQuality) {
            if (width <= 0 || height <= 0) {
                return null;
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(ColorBeat)) {
                g.Clear(ColorBackground);
                lock (sync) {
                    int first = frameStart < 0 ? 0 : frameStart;
                    int last = frameEnd < 0 ? left.Count - 1 : frameEnd;
                    long span = (long)last - first + 1;
                    float middle = height / 2f;
                    for (int x = 0; x < width && span > 0; x++) {
                        int a = first + (int)( x * span / width);
                        int b = Math.Max(a, first + (int)( ( x + 1 ) * span / width ) - 1);
                        if (a >= left.Count) {
                            break;
                        }
                        float l = 0f;
                        float r = 0f;
                        for (int f = a; f <= b && f < left.Count; f++) {
                            l = Math.Max(l, left[f]);
                            r = Math.Max(r, right[f]);
                        }
                        float top = middle - Math.Min(l, 1f) * middle;
                        float bottom = middle + Math.Min(r, 1f) * middle;
                        g.FillRectangle(brush, x, top, 1f, Math.Max(1f, bottom - top));
                    }
                }
            }
            return bitmap;
        }

        // Turns delivered samples into peak frames (left, right pairs) in the pending list.
        private sealed class Feed : Tap {
            private readonly WaveForm owner;
            private readonly int chans;
            private readonly int bits;
            private readonly int frameLength;
            private float peakLeft;
            private float peakRight;
            private int count;

            internal Feed(WaveForm owner, Channel ch, int frameLength) {
                this.owner = owner;
                chans = ch.Chans;
                bits = ch.Bits;
                this.frameLength = frameLength;
            }

            internal override bool IsEncoder {
                get { return false; }
            }

            internal override void Take(byte[] data, int length) {
                int size = bits / 8;
                lock (owner.sync) {
                    for (int at = 0; at + chans * size <= length; at += chans * size) {
                        float l = Peak(data, at);
                        peakLeft = Math.Max(peakLeft, l);
                        peakRight = Math.Max(peakRight, chans > 1 ? Peak(data, at + size) : l);
                        if (++count == frameLength) {
                            Flush();
                        }
                    }
                }
            }

            // Caller holds the owner's lock.
            internal void Flush() {
                if (count > 0) {
                    owner.pending.Add(peakLeft);
                    owner.pending.Add(peakRight);
                }
                peakLeft = 0f;
                peakRight = 0f;
                count = 0;
            }

            internal override void Close() {
            }

            private float Peak(byte[] data, int at) {
                return Math.Abs(WavFile.Decode(data, at, bits));
            }
        }
    }

    // Writes the channel's data, as it is delivered, to OutputFile as a WAV file.
    public sealed class EncoderWAV : IDisposable {
        private readonly int channel;
        private WavWriter writer;

        public EncoderWAV(int channel) {
            this.channel = channel;
        }

        // Encoding a file is not supported here: Start fails unless this is null.
        public string InputFile { get; set; }

        public string OutputFile { get; set; }

        // paused is not supported: the encoder takes data from the start.
        public bool Start(ENCODEPROC proc, IntPtr user, bool paused) {
            if (writer != null || InputFile != null || string.IsNullOrEmpty(OutputFile)) {
                return false;
            }
            writer = BassEnc.StartFile(channel, OutputFile, proc, user);
            return writer != null;
        }

        // Completes the file's header. False if it wasn't started.
        public bool Stop() {
            WavWriter w = writer;
            writer = null;
            if (w == null) {
                return false;
            }
            Bass.RemoveTaps(channel, t => t == w);
            w.Close();
            return true;
        }

        public void Dispose() {
            Stop();
        }
    }

    // No Windows Media codec exists here: Start always fails.
    public sealed class EncoderWMA : IDisposable {

        public EncoderWMA(int channel) {
        }

        public string InputFile { get; set; }

        public string OutputFile { get; set; }

        public bool WMA_Use24Bit { get; set; }

        public bool WMA_UseVBR { get; set; }

        public int WMA_VBRQuality { get; set; }

        public bool Start(ENCODEPROC proc, IntPtr user, bool paused) {
            return false;
        }

        public bool Stop() {
            return true;
        }

        public void Dispose() {
        }
    }

    // Spectrum drawing is not part of this stand-in: it is only constructed.
    public sealed class Visuals {
    }
}
