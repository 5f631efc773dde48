/// <summary>
/// Holds one media entry's file details, its playback handles and a ten-band equalizer setting. The
/// constructor turns raw gain values into gains limited to -15..15, and HasEqualizerGains reports
/// whether any band is non-zero. The index and all handles start at zero and are filled in later
/// through the setters.
/// </summary>
public sealed class MediaItem {
    private int index;
    private string filePath;
    private string title;
    private long length;
    private int sampleRate;
    private int channels;
    private int streamHandle;
    private int bitrate;
    private int mixHandle;
    private int flags;
    /// <summary>
    /// The three arrays have a fixed length of ten, so any band argument outside 0..9 throws.
    /// </summary>
    private int[] equalizerHandles = new int[10];
    private float[] equalizerGains = new float[10];
    private double[] equalizerValues = new double[10];
    /// <summary>
    /// gainValues and equalizerValues must each hold at least ten elements, or the loop throws.
    /// </summary>
    public MediaItem(string filePath, string title, long length, int sampleRate, int channels, int bitrate, int flags, double[] gainValues, double[] equalizerValues) {
        this.filePath = filePath;
        this.title = title;
        this.length = length;
        this.sampleRate = sampleRate;
        this.channels = channels;
        this.bitrate = bitrate;
        this.flags = flags;
        for (int band = 0; band < 10; band++) {
            // Linear map: raw 0 gives -15, 50 gives 0, 100 gives 15, and 70 gives 6. Inputs
            // outside 0..100 are clamped below.
            equalizerGains[band] = (float)gainValues[band] * 0.3f - 15f;
            if (equalizerGains[band] > 15f) {
                equalizerGains[band] = 15f;
            } else if (equalizerGains[band] < -15f) {
                equalizerGains[band] = -15f;
            }
            this.equalizerValues[band] = equalizerValues[band];
        }
    }
    public int GetIndex() {
        return index;
    }
    public void SetIndex(int value) {
        index = value;
    }
    public string GetFilePath() {
        return filePath;
    }
    public string GetTitle() {
        return title;
    }
    public long GetLength() {
        return length;
    }
    public void SetLength(long value) {
        length = value;
    }
    public int GetSampleRate() {
        return sampleRate;
    }
    public int GetChannels() {
        return channels;
    }
    public int GetStreamHandle() {
        return streamHandle;
    }
    public void SetStreamHandle(int value) {
        streamHandle = value;
    }
    public int GetBitrate() {
        return bitrate;
    }
    public int GetMixHandle() {
        return mixHandle;
    }
    public void SetMixHandle(int value) {
        mixHandle = value;
    }
    public int GetFlags() {
        return flags;
    }
    public int GetEqualizerHandle(int band) {
        return equalizerHandles[band];
    }
    public void SetEqualizerHandle(int band, int handle) {
        equalizerHandles[band] = handle;
    }
    /// <summary>
    /// Returns the stored array itself, so changes made by a caller alter this item's gains.
    /// </summary>
    public float[] GetEqualizerGains() {
        return equalizerGains;
    }
    public bool HasEqualizerGains() {
        for (int band = 0; band < 10; band++) {
            // Compares in hundredths, so a gain of 0.004 rounds to 0 and counts as flat.
            if ((int)System.Math.Round(100f * equalizerGains[band]) != 0) {
                return true;
            }
        }
        return false;
    }
}
