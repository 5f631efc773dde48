/*
 * Checks the playback engine end to end on one deck, the minutes-and-seconds time text, and how a
 * media item turns stored equaliser values into gains. Only the playback test needs the UI loop
 * started by Ui.Run; the other two call static or plain methods directly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class AudioEngineTests
{
    [Fact]
    public void PlaysATakeOnItsDeckWithPauseSeekAndStopAtTheEnd()
    {
        string file = Path.GetTempFileName();
        // 8000 mono samples at 8000 Hz make exactly one second, which is the length expected
        // below.
        Wav.Write(file, 8000, 1, new short[8000]);
        Ui.Run(main =>
        {
            AudioEngine audio = main.Audio;
            audio.Load(2, file, false);
            Assert.Equal(1d, audio.GetLength(2), 3);
            audio.Play(2);
            Assert.True(audio.IsPlaying(2));
            Ui.Pump(200);
            audio.Pause(2);
            double paused = audio.GetPosition(2);
            // The range is wide because 200 ms of pumping gives only an approximate play time.
            Assert.InRange(paused, 0.1, 0.6);
            Ui.Pump(100);
            Assert.True(audio.IsPaused(2));
            Assert.Equal(paused, audio.GetPosition(2));
            // Seeking to 0.8 s leaves 0.2 s to play, and once playback ends by itself the position
            // stays at the full length of one second.
            audio.Seek(2, 0.8f);
            Assert.Equal(0.8, audio.GetPosition(2), 3);
            audio.Play(2);
            Ui.Wait(() => !audio.IsPlaying(2), 1000);
            Assert.Equal(1d, audio.GetPosition(2), 3);
            audio.Stop(2);
            // Stop unloads the take, so its length then reads zero.
            Assert.Equal(0d, audio.GetLength(2));
            // The test assembly itself serves as a file that is not audio.
            Assert.Throws<IOException>(() => audio.Load(2, typeof(AudioEngineTests).Assembly.Location, false));
        });
        File.Delete(file);
    }

    [Fact]
    public void FormatTimeShowsMinutesAndWholeSeconds()
    {
        AppContext.Current = AppContext.Current ?? new AppContext();
        Assert.Equal("00:00", AudioEngine.FormatTime(0d));
        // 59.99 gives 00:59, so seconds are cut rather than rounded, and 6000 gives 100:00, so
        // minutes never roll over into hours.
        Assert.Equal("00:59", AudioEngine.FormatTime(59.99));
        Assert.Equal("01:05", AudioEngine.FormatTime(65.4));
        Assert.Equal("100:00", AudioEngine.FormatTime(6000d));
    }

    [Fact]
    public void MediaItemMapsStoredEqualiserValuesToClampedGains()
    {
        double[] stored = { 0, 50, 100, -10, 120, 50, 50, 50, 50, 50 };
        MediaItem item = new MediaItem("a.wav", "a", 0, 44100, 2, 0, 0, stored, stored);
        // Stored values 0 to 100 map linearly to -15 to 15, with 50 as flat and 0.3 per step; -10
        // and 120 fall outside and are clamped.
        float[] expected = { -15f, 0f, 15f, -15f, 15f, 0f, 0f, 0f, 0f, 0f };
        for (int band = 0; band < 10; band++)
            Assert.Equal(expected[band], item.GetEqualizerGains()[band], 4);
        Assert.True(item.HasEqualizerGains());
        // Gains come from the eighth argument: the ninth is the uneven array here, yet the item
        // still counts as flat.
        MediaItem flat = new MediaItem("b.wav", "b", 0, 44100, 2, 0, 0, Enumerable.Repeat(50d, 10).ToArray(), stored);
        Assert.False(flat.HasEqualizerGains());
        // The returned array is live, so writing to it changes what HasEqualizerGains sees; 0.004
        // still counts as flat, while 0.006 does not.
        flat.GetEqualizerGains()[9] = 0.004f;
        Assert.False(flat.HasEqualizerGains());
        flat.GetEqualizerGains()[9] = 0.006f;
        Assert.True(flat.HasEqualizerGains());
    }
}
