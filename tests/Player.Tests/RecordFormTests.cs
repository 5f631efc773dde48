/*
 * Exercises the recording window opened from the main window: recording from a device input or
 * from the player's mixer, playing the take back on deck 2 of the main audio engine, and saving.
 * It also covers automatic stops, input checks, the unsaved-take questions, the options dialog and
 * the duration text. Private controls are reached with Ui.Field, and the dialogs the form opens
 * are answered in turn by handlers queued with Ui.Answer before the click that shows them. Each
 * take is the WAV file named by the form's tempOutputFile field, read back with Wav.Read to check
 * its header and samples.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RecordFormTests
{
    private static RecordForm Open(TornebexMainForm main)
    {
        // The form instance is kept in main.Monitor, so the wait ends once it is shown.
        Ui.Click(Ui.Field<ClickableLabel>(main, "recordButton"));
        Ui.Wait(() => main.Monitor.Visible);
        return main.Monitor;
    }

    private static string Take(RecordForm form)
    {
        // Read afresh at each use, because saving moves this file away and closing deletes it.
        return Ui.Field<string>(form, "tempOutputFile");
    }

    /// <summary>
    /// Records from the selected source for about the given time.
    /// </summary>
    private static void Record(RecordForm form, int milliseconds)
    {
        ClickableLabel record = Ui.Field<ClickableLabel>(form, "tblRecord");
        // The record label toggles: the first click starts a take and the second stops it.
        Ui.Click(record);
        Assert.True(record.Checked);
        Ui.Pump(milliseconds);
        Ui.Click(record);
        Assert.False(record.Checked);
    }

    private static Action<Form> SaveAs(string path)
    {
        return dialog =>
        {
            // The editable combo box of the save dialog is its file name box; the ampersand is
            // stripped because it marks the access key in button text.
            Ui.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ui.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        };
    }

    private static Action<Form> Name(string name)
    {
        return dialog =>
        {
            ((FolderPickerDialog)dialog).NameBox.Text = name;
            dialog.DialogResult = DialogResult.OK;
        };
    }

    [Fact]
    public void RecordsTheDeviceInputAtItsLevelIntoAWavTakeWithLevelBarsAndWaveform()
    {
        string source = Path.GetTempFileName();
        // Two seconds of 96 kHz stereo, 384000 samples of varied values.
        short[] samples = Enumerable.Range(0, 96000 * 2 * 2).Select(i => (short)(i * 7919 % 40000 - 20000)).ToArray();
        Wav.Write(source, 96000, 2, samples);
        // Names this file as the capture input, so that the take can be compared with it sample by
        // sample below.
        Environment.SetEnvironmentVariable("BASS_CAPTURE_FILE", source);
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Ui.Field<RadioButton>(form, "radioButtonDevice").Checked = true;
            Assert.Equal("max 16 bit Stereo", Ui.Field<ComboBox>(form, "comboBoxRecordingFormat").Text);
            HoverButton level = form.inputLevelSlider;
            // A click at the middle of the slider sets the input level; its Position, read below,
            // is a percentage used as the volume factor.
            Ui.Mouse(level, "OnMouseDown", level.Width / 2);
            Ui.Mouse(level, "OnMouseUp", level.Width / 2);
            ClickableLabel record = Ui.Field<ClickableLabel>(form, "tblRecord");
            Ui.Click(record);
            PictureBox bars = Ui.Field<PictureBox>(form, "pictureBoxLevel");
            Ui.Wait(() => bars.Image != null);
            // A pixel that is not transparent shows the level bars were drawn.
            Assert.NotEqual(0, ((System.Drawing.Bitmap)bars.Image).GetPixel(5, 5).A);
            System.Drawing.Image first = bars.Image;
            Ui.Wait(() => bars.Image != first);
            // Touching the replaced image throws, which shows that each new bars bitmap disposes
            // the one before it.
            Assert.Throws<ArgumentException>(() => first.Width);
            Ui.Pump(400);
            Ui.Click(record);
            Assert.NotNull(Ui.Field<PictureBox>(form, "pictureBoxWave").Image);
            Wav take = Wav.Read(Take(form));
            Assert.Equal(new[] { 1, 96000, 2, 16 }, new[] { take.Format, take.Rate, take.Channels, take.Bits });
            // More than 96000 bytes is more than a quarter second of 16-bit stereo at 96 kHz,
            // which takes 384000 bytes per second.
            Assert.True(take.Data.Length > 96000);
            float volume = (float)level.Position / 100f;
            // Every recorded sample must equal the source sample times the level within one step,
            // which holds only if the take starts at the first source sample.
            for (int i = 0; i < take.Data.Length / 2; i++)
                Assert.InRange(BitConverter.ToInt16(take.Data, i * 2) - samples[i] * volume, -1f, 1f);
        });
        Environment.SetEnvironmentVariable("BASS_CAPTURE_FILE", null);
        File.Delete(source);
    }

    [Fact]
    public void RecordsEightBitTakesWhenAnEightBitFormatIsChosen()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Ui.Field<RadioButton>(form, "radioButtonDevice").Checked = true;
            Ui.Field<ComboBox>(form, "comboBoxRecordingFormat").SelectedItem = "low 8 bit Mono";
            Record(form, 300);
            Wav take = Wav.Read(Take(form));
            Assert.Equal(new[] { 1, 11025, 1, 8 }, new[] { take.Format, take.Rate, take.Channels, take.Bits });
            // Format 1 is PCM, and 128 is the silent midpoint of unsigned 8-bit samples, so every
            // byte being 128 means the whole take is silence.
            Assert.True(take.Data.Length > 0 && take.Data.All(b => b == 128));
        });
    }

    [Fact]
    public void RecordsThePlayersMixer()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            // Without the device option chosen, the form records the mixer.
            Record(form, 500);
            Wav take = Wav.Read(Take(form));
            // Format 3 is IEEE float: 32-bit stereo at 44100 Hz, 8 bytes per frame.
            Assert.Equal(new[] { 3, 44100, 2, 32 }, new[] { take.Format, take.Rate, take.Channels, take.Bits });
            // 44100 * 8 / 4 bytes is a quarter second of that format, a low floor for a 500 ms
            // take.
            Assert.True(take.Data.Length >= 44100 * 8 / 4);
            // The time label shows minutes, seconds and tenths, still under one second here.
            Assert.StartsWith("00:00.", Ui.Field<Label>(form, "lblRecordTime").Text);
        });
    }

    [Fact]
    public void PlaysTheTakeBackWithPauseAndSeek()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Record(form, 1000);
            ClickableLabel play = Ui.Field<ClickableLabel>(form, "tblPlay");
            Ui.Click(play);
            Assert.True(main.Audio.IsPlaying(2));
            Ui.Wait(() => main.Audio.GetPosition(2) > 0.1);
            // A second click on the play label pauses rather than stops.
            Ui.Click(play);
            Assert.True(main.Audio.IsPaused(2));
            HoverButton fader = Ui.Field<HoverButton>(form, "faderPlay");
            // A press at the middle of the fader seeks to about half the take.
            Ui.Mouse(fader, "OnMouseDown", fader.Width / 2);
            Assert.InRange(main.Audio.GetPosition(2), main.Audio.GetLength(2) * 0.45, main.Audio.GetLength(2) * 0.55);
            Ui.Click(play);
            Ui.Wait(() => play.Checked && main.Audio.IsPlaying(2));
            // At the end the take is unloaded, the play label goes unlit and the fader is set back
            // to 0.
            Ui.Wait(() => main.Audio.GetLength(2) == 0d && !play.Checked, 3000);
            Assert.Equal(0d, fader.Position);
        });
    }

    [Fact]
    public void SavesTheTakeIntoAFileThenAsACopyAndIntoAPlaylistFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        // Points playlist folders at a fresh temporary path, under which both folders below are
        // made before the form opens.
        TornebexMainForm.PlaylistPath = Path.Combine(dir, "lists") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(TornebexMainForm.PlaylistPath + "Rock" + ResourceKeys.Get(1526900079));
        Directory.CreateDirectory(TornebexMainForm.PlaylistPath + "Rock");
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Record(form, 300);
            string first = Path.Combine(dir, "first.wav"), second = Path.Combine(dir, "second.wav");
            ClickableLabel save = Ui.Field<ClickableLabel>(form, "halTextButtonSavePath");
            // The save dialog gets the first path, then a message box is confirmed with OK.
            Ui.Answer(SaveAs(first), Ui.With(DialogResult.OK));
            Ui.Click(save);
            Assert.True(File.Exists(first));
            // Saving moves the take: the temporary file is gone and the folder is remembered in
            // RecSavePath.
            Assert.False(File.Exists(Take(form)));
            Assert.Equal(dir, main.Options.RecSavePath);
            Ui.Answer(SaveAs(second), Ui.With(DialogResult.OK));
            Ui.Click(save);
            // A second save still writes a file after the take was moved, so it makes a copy of
            // the first.
            Assert.True(File.Exists(first) && File.Exists(second));

            // Choosing a playlist shows the folder list with its first entry selected.
            form.saveTargetComboBox.SelectedItem = "Rock";
            Assert.True(form.folderComboBox.Visible);
            Assert.Equal(0, form.folderComboBox.SelectedIndex);
            // The first picker names the new folder and the second names the file, then a message
            // box is confirmed.
            Ui.Answer(Name("New"), Name("take"), Ui.With(DialogResult.OK));
            Ui.Click(save);
            // The expected folder path is built from the same key texts as the folder created
            // above, plus the new name.
            string folder = TornebexMainForm.PlaylistPath + "Rock" + ResourceKeys.Get(1526900079) + ResourceKeys.Get(1526903473) + "New";
            Assert.True(Directory.Exists(folder));
            // The file in the playlist folder holds the same bytes as the saved copy.
            Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(folder + ResourceKeys.Get(1526903473) + "take" + ResourceKeys.Get(1526899982)));
        });
        Directory.Delete(dir, true);
    }

    [Fact]
    public void StopsByItselfAfterTheTimeAndAfterTheSize()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            ClickableLabel record = Ui.Field<ClickableLabel>(form, "tblRecord");
            form.autoStopTimeCheckBox.Checked = true;
            // The picker's time of day is one second, used as the time limit.
            form.autoStopTimePicker.Value = new DateTime(2006, 7, 15, 0, 0, 1);
            Ui.Click(record);
            Ui.Wait(() => !record.Checked, 5000);
            // 352800 bytes is one second of the mixer's 32-bit float stereo (44100 × 8); the upper
            // bound lets the stop come up to a second late.
            Assert.InRange(new FileInfo(Take(form)).Length, 352800, 2 * 352800);

            form.autoStopTimeCheckBox.Checked = false;
            form.autoStopSizeCheckBox.Checked = true;
            form.autoStopSizeBox.Value = 1;
            // The previous take was not saved, so No answers the question before the next take and
            // discards it.
            Ui.Answer(Ui.With(DialogResult.No));
            Ui.Click(record);
            Ui.Wait(() => !record.Checked, 8000);
            // A size limit of 1 means 1048576 bytes, with up to one second of audio allowed beyond
            // it.
            Assert.InRange(new FileInfo(Take(form)).Length, 1048576, 1048576 + 352800);
        });
    }

    [Fact]
    public void RefusesToRecordWithoutDeviceInputOrFormat()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Ui.Field<RadioButton>(form, "radioButtonDevice").Checked = true;
            ClickableLabel record = Ui.Field<ClickableLabel>(form, "tblRecord");
            ErrorProvider errors = Ui.Field<ErrorProvider>(form, "errorProvider");
            string[] boxes = { "comboBoxRecordingDevice", "comboBoxRecordingInput", "comboBoxRecordingFormat" };
            // One error text per box, checked in the order device, input, format.
            int[] keys = { 1526916421, 1526916462, 1526916472 };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (i > 0)
                    Ui.Field<ComboBox>(form, boxes[i - 1]).SelectedIndex = 0;
                Ui.Field<ComboBox>(form, boxes[i]).SelectedIndex = -1;
                Ui.Click(record);
                Assert.False(record.Checked);
                Assert.Equal(ResourceKeys.Get(keys[i]), errors.GetError(Ui.Field<ComboBox>(form, boxes[i])));
            }
        });
    }

    [Fact]
    public void AsksAboutAnUnsavedTakeBeforeTheNextOneAndOnClosing()
    {
        string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            ClickableLabel record = Ui.Field<ClickableLabel>(form, "tblRecord");
            Record(form, 300);
            long size = new FileInfo(Take(form)).Length;
            // Cancel on the unsaved-take question keeps the old take and does not start recording.
            Ui.Answer(Ui.With(DialogResult.Cancel));
            Ui.Click(record);
            Assert.False(record.Checked);
            Assert.Equal(size, new FileInfo(Take(form)).Length);

            // No discards the old take, and the new one, stopped at once, is smaller.
            Ui.Answer(Ui.With(DialogResult.No));
            Ui.Click(record);
            Assert.True(record.Checked);
            Ui.Click(record);
            Assert.True(new FileInfo(Take(form)).Length < size);

            // Yes first saves the old take through the save dialog and a confirmation, then the
            // new take starts.
            Ui.Answer(Ui.With(DialogResult.Yes), SaveAs(saved), Ui.With(DialogResult.OK));
            Record(form, 300);
            Assert.True(File.Exists(saved));

            // Cancel on closing keeps the form open, while OK closes and disposes it and deletes
            // the temporary take.
            Ui.Answer(Ui.With(DialogResult.Cancel));
            form.Close();
            Assert.True(form.Visible);
            Ui.Answer(Ui.With(DialogResult.OK));
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(Take(form)));
        });
        File.Delete(saved);
    }

    [Fact]
    public void TheDetailButtonOpensTheRecordingOptionsWhichOkStores()
    {
        Ui.Run(main =>
        {
            RecordForm form = Open(main);
            Ui.Answer(dialog =>
            {
                OptionsForm options = (OptionsForm)dialog;
                options.qualityBox.Value = 9;
                options.resamplingCheckBox.Checked = true;
                options.rateComboBox.SelectedItem = "48000";
                options.downMixCheckBox.Checked = true;
                options.wma24bitCheckBox.Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            // Accepting the options dialog stores all five values in the main window's options.
            Ui.Click(Ui.Field<ClickableLabel>(form, "halTextButtonDetailRecord"));
            AlteTor.Options1 stored = main.Options;
            // The rate is stored as a number, not as the chosen text.
            Assert.Equal(new object[] { 9, true, 48000, true, true }, new object[] { stored.OptRecQuality, stored.OptRecResampling, stored.OptRecRate, stored.OptRecDownMix, stored.OptWma24bit });
        });
    }

    [Fact]
    public void FormatDurationCutsWholeSecondsAndTenths()
    {
        AppContext.Current = AppContext.Current ?? new AppContext();
        // Tenths are cut rather than rounded: 75.46 gives 01:15.4, and 3600 gives 60:00.0 because
        // minutes never roll over into hours.
        Assert.Equal("00:00.0", RecordForm.FormatDuration(0d));
        Assert.Equal("00:59.7", RecordForm.FormatDuration(59.7));
        Assert.Equal("01:15.4", RecordForm.FormatDuration(75.46));
        Assert.Equal("60:00.0", RecordForm.FormatDuration(3600d));
    }
}
