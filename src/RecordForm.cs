/*
 * Records audio into a temporary file and lets the user play it back and save it. The source is
 * either a BASS recording device or the application's mixer channel. The recording is encoded with
 * BASS encoders (WMA, WAV) or with lame.exe or oggenc2.exe fed on standard input. On the device
 * path, RecordingCallback runs on the BASS recording thread, measures peaks and hands them to the
 * UI thread through BeginInvoke, which draws the level bars and waveform. tmrMain drives the
 * clock, file size and auto-stop while recording, and tmrRecordPlay drives playback in player slot
 * 2. userOutputFile, tempOutputFile and past_recording_source together decide when the user is
 * asked before an unsaved take is overwritten or discarded.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Enc;
using Un4seen.Bass.AddOn.Wma;
using Un4seen.Bass.Misc;
using AlteTor;

/// <summary>
/// One recording session at a time. The fields below are shared between the BASS callback thread,
/// the two timers and the control event handlers.
/// </summary>
public sealed class RecordForm : AppFormBase
{
	/// <summary>
	/// Holds the last value of (int)(progress * 3), so the fader only moves when playback advances
	/// by another third of a percent.
	/// </summary>
	private int lastProgressStep;
	/// <summary>
	/// Set when a recording stops. While userOutputFile still equals tempOutputFile, this means the
	/// temp file holds an unsaved take, and the overwrite and close prompts fire. It is cleared
	/// when the save format changes.
	/// </summary>
	private bool past_recording_source;
	private WaveForm waveControl1;
	/// <summary>
	/// Kept in a field for as long as the recording channel can call it back, not just for the
	/// duration of StartStop.
	/// </summary>
	private RECORDPROC recordProcDelegate;
	private int recordCh = 0;	// recording handle
	/// <summary>
	/// Outcome of StartEncoder. 0 means failure, -10 a started WMA encoder, -11 a started WAV
	/// encoder, and any other value is a handle returned by BASS_Encode_Start.
	/// </summary>
	private int record_encode = 0;	// recording encode
	/// <summary>
	/// When true, the callback reports the larger of the two peaks on both meters.
	/// </summary>
	private bool recordMono;
	/// <summary>
	/// Latched by the callback on overmodulation and reset only by StartStop, so the red marker
	/// stays visible for the rest of the take.
	/// </summary>
	private bool showLeftOver;
	private bool showRightOver;
	/// <summary>
	/// File that currently holds the recording. StartStop resets it to tempOutputFile,
	/// MoveOutputFile points it at the saved copy, and a save-format change empties it, which
	/// disables saving and playback.
	/// </summary>
	private string userOutputFile;
	/// <summary>
	/// Created in Load by Path.GetTempFileName and deleted when the form closes.
	/// </summary>
	private string tempOutputFile;
	/// <summary>
	/// Index of the save format in effect. StartEncoder and the save filter read this index rather
	/// than the combo's live selection. It is compared in comboBoxSaveFormat_SelectedIndexChanged
	/// to detect real changes.
	/// </summary>
	private int save_format_list;

	private EncoderWMA encoderWMA;
	private EncoderWAV encoderWAV;

	/// <summary>
	/// Reused between callbacks and only reallocated when a buffer arrives that is larger than the
	/// one held.
	/// </summary>
	private byte[] recordBufferByte;
	private short[] recordBufferShort;
	/// <summary>
	/// Waveform window: the number of frames shown, and the frame range passed to CreateBitmap.
	/// </summary>
	private int drawSampleCount;
	private int drawPosition;
	private int drawMaxSampleCount;

	private IContainer components;
	private PictureBox pictureBoxWave;
	private ClickableLabel tblRecord;
	private ComboBox comboBoxRecordingDevice;
	private Label labelRecordingDevice;
	private Label labelMicrophone;
	private ComboBox comboBoxRecordingInput;
	private ComboBox comboBoxRecordingFormat;
	private Label labelRecordingFormat;
	private ErrorProvider errorProvider;
	private PictureBox pictureBoxLevel;
	private Label lblRecordTime;
	private Label lblRecordInfo;
	private Label lblEncode;
	private Label lblFileSize;
	private ClickableLabel tblStop;
	private ClickableLabel tblPlay;
	private HoverButton faderPlay;
	private Label labelVolume;
	internal HoverButton volumeSlider;
	private Label labelMicLevel;
	internal HoverButton inputLevelSlider;
	private Label lblPlayTime;
	private System.Windows.Forms.Timer tmrMain;
	private CheckBox checkBoxWaveform;
	private System.Windows.Forms.Timer tmrRecordPlay;
	private SaveFileDialog saveFileDialog;
	private Label labelSaveTarget;
	internal DateTimePicker autoStopTimePicker;
	internal NumericUpDown autoStopSizeBox;
	internal ComboBox saveTargetComboBox;
	internal CheckBox autoStopTimeCheckBox;
	internal CheckBox autoStopSizeCheckBox;
	private Label labelFolder;
	internal ComboBox folderComboBox;
	private ClickableLabel halTextButtonSavePath;
	private ContentPanel panelRecord;
	private ContentPanel panelStop;
	private ContentPanel panelSave;
	private ContentPanel panelPlay;
	private RadioButton radioButtonMixer;
	private RadioButton radioButtonDevice;
	private ContentPanel panelMicSetting;
	private ComboBox comboBoxSaveFormat;
	private Label labelSaveFormat;
	private ClickableLabel halTextButtonDetailRecord;

	/// <summary>
	/// Toggled on each playback tick while paused, so the time label blinks.
	/// </summary>
	private bool showPlayTime = true;
	/// <summary>
	/// Full-scale peak for the current sample size: 128 for 8-bit, 32768 for 16-bit. It is used to
	/// clamp peaks, to test for overmodulation and to scale bar widths.
	/// </summary>
	private int record_level = 32768;
	/// <summary>
	/// True while nothing is loaded in player slot 2. Every playback handler branches on it.
	/// </summary>
	private bool playStopped = true;
	/// <summary>
	/// Set to false once no recording device is found, so UpdateUI keeps the device option disabled
	/// from then on.
	/// </summary>
	private bool monitorEnabled = true;
	/// <summary>
	/// Parallel to recordMessages: entry a of one describes entry a of the other. The input handler
	/// lists recordMessages[a] when the device reports recordFormat[a]. The order runs from lowest
	/// to highest rate, and the input handler relies on that order when it preselects the last
	/// entry.
	/// </summary>
	private BASSRecordFormat[] recordFormat = new BASSRecordFormat[]
	{
		BASSRecordFormat.WAVE_FORMAT_1M08,
		BASSRecordFormat.WAVE_FORMAT_1S08,
		BASSRecordFormat.WAVE_FORMAT_1M16,
		BASSRecordFormat.WAVE_FORMAT_1S16,
		BASSRecordFormat.WAVE_FORMAT_2M08,
		BASSRecordFormat.WAVE_FORMAT_2S08,
		BASSRecordFormat.WAVE_FORMAT_2M16,
		BASSRecordFormat.WAVE_FORMAT_2S16,
		BASSRecordFormat.WAVE_FORMAT_4M08,
		BASSRecordFormat.WAVE_FORMAT_4S08,
		BASSRecordFormat.WAVE_FORMAT_4M16,
		BASSRecordFormat.WAVE_FORMAT_4S16,
		BASSRecordFormat.WAVE_FORMAT_48M08,
		BASSRecordFormat.WAVE_FORMAT_48S08,
		BASSRecordFormat.WAVE_FORMAT_48M16,
		BASSRecordFormat.WAVE_FORMAT_48S16,
		BASSRecordFormat.WAVE_FORMAT_96M08,
		BASSRecordFormat.WAVE_FORMAT_96S08,
		BASSRecordFormat.WAVE_FORMAT_96M16,
		BASSRecordFormat.WAVE_FORMAT_96S16
	};
	/// <summary>
	/// Substrings searched for in the selected format text. "8" only matches the 8-bit entries,
	/// because none of the "16 bit" texts contains that digit.
	/// </summary>
	private string recordMonoSampleString = "Mono";
	private string record8BitSampleString = "8";
	/// <summary>
	/// MonitorRates, MonitorChannels and MonitorBits parse these texts back into settings, so the
	/// words "low", "mid", "high", "ultra", "Mono" and "8" must stay in them.
	/// </summary>
	private string[] recordMessages = new string[]
	{
		"low 8 bit Mono", "low 8 bit Stereo", "low 16 bit Mono", "low 16 bit Stereo", "mid 8 bit Mono", "mid 8 bit Stereo",
		"mid 16 bit Mono", "mid 16 bit Stereo", "high 8 bit Mono", "high 8 bit Stereo", "high 16 bit Mono", "high 16 bit Stereo",
		"ultra 8 bit Mono", "ultra 8 bit Stereo", "ultra 16 bit Mono", "ultra 16 bit Stereo", "max 8 bit Mono", "max 8 bit Stereo",
		"max 16 bit Mono", "max 16 bit Stereo"
	};

	public RecordForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Keeps every style of the base form and only ORs one extended style bit into the creation
	/// parameters.
	/// </summary>
	protected override CreateParams CreateParams
	{
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		get
		{
			CreateParams cp = base.CreateParams;
			cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
			return cp;
		}
	}

	#region call bass backs
	// measures the peak levels of the recorded buffer
	private bool RecordingCallback(int handle, IntPtr buffer, int length, IntPtr user)
	{
		// Runs on the BASS recording thread, so it must not touch controls directly. An empty or
		// null buffer is skipped, but recording still continues.
		if (length>0 && buffer!=IntPtr.Zero)
		{
			// Feeds every captured buffer to the waveform renderer.
			this.waveControl1.RenderRecording();
			// the most left and right sample
			int maxLeft =0, maxRight=0;
			// 8-bit samples are unsigned with silence at 128, so the peak is the distance from
			// 128; a byte of 20 gives |20 - 128| = 108. Even byte indexes count as left and odd
			// ones as right.
			if (record_level == 128)
			{
				if (recordBufferByte==null || recordBufferByte.Length<length)
					recordBufferByte = new byte[length];

				Marshal.Copy(buffer, recordBufferByte, 0, length);
				for (int a=0; a<length; a++)
				{
					if (a%2 == 0)
					{
						if (Math.Abs(recordBufferByte[a] - record_level) > maxLeft)
							maxLeft = Math.Abs(recordBufferByte[a] - record_level);
					}
					else
					{
						if (Math.Abs(recordBufferByte[a] - record_level) > maxRight)
							maxRight = Math.Abs(recordBufferByte[a] - record_level);
					}
				}
			}
			else
			{
				// length is in bytes, so the buffer holds length/2 16-bit samples. Interleaved
				// samples alternate left and right by index.
				if (recordBufferShort==null || recordBufferShort.Length<length/2)
					recordBufferShort = new short[length/2];

				Marshal.Copy(buffer, recordBufferShort, 0, length/2);
				for (int a=0; a<length/2; a++)
				{
					// The cast to int comes before Math.Abs because Math.Abs(short.MinValue)
					// throws. Cast first, -32768 becomes 32768.
					int sample = Math.Abs((int)recordBufferShort[a]);
					if (a%2 == 0)
					{
						if (sample > maxLeft)
							maxLeft = sample;
					}
					else
					{
						if (sample > maxRight)
							maxRight = sample;
					}
				}
			}

			// Clamping keeps the later bar width at or below the meter width.
			if (maxLeft > record_level)
				maxLeft = record_level;
			if (maxRight > record_level)
				maxRight = record_level;
			if (recordMono)
			{
				if (maxLeft > maxRight)
					maxRight = maxLeft;
				else
					maxLeft = maxRight;
			}

			// check for overmodulation (>99% modulation)
			if (maxLeft >= record_level-1)
				showLeftOver = true;
			// The threshold is 32767 for 16-bit and 127 for 8-bit. The flags stay set until the
			// next StartStop.
			if (maxRight >= record_level-1 )
				showRightOver = true;

			// Queues UpdateSpectrum(int, int) on the UI thread without blocking the recording
			// thread.
			this.BeginInvoke(new LevelUpdateCallback(UpdateSpectrum), new object[] { maxLeft, maxRight });
		}

		return true; // continue recording
	}
	#endregion

	#region update stuff
	/// <summary>
	/// Shows the last 500 waveform frames, which is five seconds at the 0.01 s resolution set in
	/// StartStop. With 1200 frames rendered, frames 700 to 1200 are drawn. With 300 frames, the
	/// range is 0 to 500.
	/// </summary>
	private void UpdateSpectrum()
	{
		if (waveControl1 != null)
		{
			drawSampleCount = 500;
			drawMaxSampleCount = waveControl1.FramesRendered > drawSampleCount ? waveControl1.FramesRendered : drawSampleCount;
			drawPosition = drawMaxSampleCount - drawSampleCount;
			Image old = pictureBoxWave.Image;
			pictureBoxWave.Image = waveControl1.CreateBitmap(pictureBoxWave.Width, pictureBoxWave.Height, drawPosition, drawMaxSampleCount, false);
			// The replaced bitmap is disposed on every update; without this, each callback would
			// leak one image.
			if (old != null)
				old.Dispose();
			return;
		}
		pictureBoxWave.Image = null;
	}
	#endregion

	#region Misc
	/// <summary>
	/// Whole seconds and the tenth are both cut, so 75.46 gives "01:15.4" and 59.7 gives "00:59.7".
	/// </summary>
	internal static string FormatDuration(double seconds)
	{
		// Minutes are not wrapped into hours, so 3725.0 seconds gives "62:05.0".
		IFormatProvider format = AppContext.Current.Culture.NumberFormat;
		return ((int)seconds / 60).ToString("00", format) + ':' + ((int)seconds % 60).ToString("00", format) + "." + ((int)((seconds - Math.Truncate(seconds)) * 10d)).ToString("0", format);
	}

	#region Update file size
	private void UpdateFileSize()
	{
		try
		{
			// Reads the current size of userOutputFile on every call. Any failure, such as an
			// empty path or a missing file, lands in the catch and blanks the label.
			FileInfo fi = new FileInfo(userOutputFile);
			// 1048576 bytes per MB; 15728640 bytes shows as "15.00 MB". The auto-stop compares
			// this same value with the box, so a limit of 10 stops just after 10.00 MB.
			double size = fi.Length / 1048576.0;
			lblFileSize.Text = size.ToString("0.00", AppContext.Current.Culture.NumberFormat) + " MB";
			// stop recording when split file size is reached
			if (autoStopSizeCheckBox.Checked && tblRecord.Checked && size > (double)autoStopSizeBox.Value)
				StopRecording(null, null);
		}
		catch
		{
			lblFileSize.Text = String.Empty;
		}
	}
	#endregion

	#region UpdateSpectrum
	void UpdateSpectrum(int levelLeft, int levelRight)
	{
		// Both the bars and the waveform refresh only while the check box is ticked. Update speed
		// therefore follows the rate at which recording buffers arrive.
		if (checkBoxWaveform.Checked)
		{
			Image i = new Bitmap(pictureBoxLevel.Width, pictureBoxLevel.Height);
			Graphics g = Graphics.FromImage(i);

			// The bar length is (width - 6) * level / record_level. With a 206-pixel box and a
			// level of 16384 of 32768, it is 100 pixels. The left channel fills the top half and
			// the right channel the bottom half, each with 3-pixel margins.
			RectangleF rr1 = new RectangleF(3f, 3f, (pictureBoxLevel.Width - 6) * levelLeft / record_level, pictureBoxLevel.Height / 2 - 6);
			RectangleF rr2 = new RectangleF(3f, pictureBoxLevel.Height / 2 + 3, (pictureBoxLevel.Width - 6) * levelRight / record_level, pictureBoxLevel.Height / 2 - 6);
			Brush bb = new System.Drawing.Drawing2D.LinearGradientBrush(pictureBoxLevel.ClientRectangle, Color.FromArgb(AppContext.Current.Theme.Col1), Color.FromArgb(AppContext.Current.Theme.Col2), 0f);
			g.FillRectangle(bb, rr1);
			g.FillRectangle(bb, rr2);
			Pen pp= new Pen(Color.FromArgb(AppContext.Current.Theme.Col3));
			g.DrawRectangle(pp, rr1.X, rr1.Y, rr1.Width, rr1.Height);
			g.DrawRectangle(pp, rr2.X, rr2.Y, rr2.Width, rr2.Height);
			pp.Color = Color.Red;
			pp.Width = 2f;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// A red circle at the right end of a bar marks a channel that has overmodulated during
			// this take.
			if (showLeftOver)
				g.DrawEllipse(pp, pictureBoxLevel.Width - rr1.Height - 3f, rr1.Y, rr1.Height, rr1.Height);
			if (showRightOver)
				g.DrawEllipse(pp, pictureBoxLevel.Width - rr2.Height - 3f, rr2.Y, rr2.Height, rr2.Height);
			g.Dispose();
			bb.Dispose();
			pp.Dispose();
			// The new image is assigned before the old one is disposed, so the picture box never
			// shows a disposed bitmap.
			Image old = pictureBoxLevel.Image;
			pictureBoxLevel.Image = i;
			if (old != null)
				old.Dispose();

			// update waveform
			UpdateSpectrum();
		}
	}
	#endregion

	private int MonitorRates()
	{
		// Requires a selected format. StartStop checks SelectedIndex before calling it. The tests
		// run in order, and text containing none of the first four words falls through to 96000.
		string strFormat = comboBoxRecordingFormat.SelectedItem.ToString();
		if (strFormat.Contains("low"))
			return 11025;
		if (strFormat.Contains("mid"))
			return 22050;
		if (strFormat.Contains("high"))
			return 44100;
		if (strFormat.Contains("ultra"))
			return 48000;
		return 96000;
	}

	// channel 1 mono, 2 stereo
	private int MonitorChannels()
	{
		// Any entry containing "Mono" records 1 channel; all others record 2.
		string strFormat = comboBoxRecordingFormat.SelectedItem.ToString();
		if (strFormat.Contains(recordMonoSampleString))
			return 1;
		return 2;
	}

	// bitdepth 8, 16
	private int MonitorBits()
	{
		// An 8-bit choice also makes StartStop add BASS_SAMPLE_8BITS and switch record_level to
		// 128.
		string strFormat = comboBoxRecordingFormat.SelectedItem.ToString();
		if (strFormat.Contains(record8BitSampleString))
			return 8;
		return 16;
	}

	/// <summary>
	/// Handles both Click and DoubleClick of the record toggle. tblRecord.Checked is read as the
	/// state being entered: true starts a take, false finishes one.
	/// </summary>
	private void StartStop(object sender, EventArgs e)
	{
		UpdateSaveButton();
		// Stops playback of slot 2 before the file it plays can be reused for a new take.
		tblStop_Click(sender, e);
		// ask for overwriting
		if (tblRecord.Checked && OverWritePastFile() == DialogResult.Cancel)
			return;

		// Every new take writes to the temp file again, which is why OverWritePastFile may ask
		// first.
		userOutputFile = tempOutputFile;
		tmrMain.Stop();
		lblEncode.Visible = false;
		pictureBoxLevel.Image = null;
		pictureBoxWave.Image = null;
		showLeftOver = false;
		showRightOver = false;
		UpdateFileSize();

		if (tblRecord.Checked)
		{
			if (radioButtonDevice.Checked)
			{
				// Each missing selection sets an error icon, focuses the combo, unchecks the
				// toggle and abandons the start.
				if (comboBoxRecordingDevice.SelectedIndex < 0)
				{
					errorProvider.SetError(comboBoxRecordingDevice, ResourceKeys.Get(1526916421));
					comboBoxRecordingDevice.Focus();
					tblRecord.Checked = false;
					return;
				}
				errorProvider.SetError(comboBoxRecordingDevice, string.Empty);

				if (comboBoxRecordingInput.SelectedIndex < 0)
				{
					errorProvider.SetError(comboBoxRecordingInput, ResourceKeys.Get(1526916462));
					comboBoxRecordingInput.Focus();
					tblRecord.Checked = false;
					return;
				}
				errorProvider.SetError(comboBoxRecordingInput, string.Empty);

				if (comboBoxRecordingFormat.SelectedIndex < 0)
				{
					errorProvider.SetError(comboBoxRecordingFormat, ResourceKeys.Get(1526916472));
					comboBoxRecordingFormat.Focus();
					tblRecord.Checked = false;
					return;
				}
				errorProvider.SetError(comboBoxRecordingFormat, string.Empty);

				// select device
				Bass.BASS_RecordFree();
				// The combo's index is used as the BASS device number. This works because
				// radioButtonDevice_CheckedChanged adds devices in BASS enumeration order.
				if (!Bass.BASS_RecordInit(comboBoxRecordingDevice.SelectedIndex))
				{
					Handle_BASS_Err("BASS_RecordInit");
					return;
				}

				int input;
				// Switches off inputs 0, 1, 2, and so on until BASS_RecordSetInput fails past the
				// last one. Then only the chosen input is switched on.
				for (input = 0; Bass.BASS_RecordSetInput(input, BASSInput.BASS_INPUT_OFF, -1f); input++)
				{
				} // stop all inputs
				if (!Bass.BASS_RecordSetInput(comboBoxRecordingInput.SelectedIndex, BASSInput.BASS_INPUT_ON, -1f))
				{
					Handle_BASS_Err("BASS_RecordSetInput");
					return;
				}

				// start recording
				recordProcDelegate = new RECORDPROC(RecordingCallback); // there must be a reference to avoid GC
				// The channel is created paused and only started at the end of this branch. This
				// way the encoder and waveControl1 exist before the callback first runs and calls
				// RenderRecording.
				BASSFlag recordFlag = BASSFlag.BASS_RECORD_PAUSE;

				// The flag and record_level must change together: the callback reads samples as
				// bytes only when record_level is 128.
				if (MonitorBits() == 8)
				{
					recordFlag |= BASSFlag.BASS_SAMPLE_8BITS;
					record_level = 128;
				}
				else
					record_level = 32768;

				recordMono = (MonitorChannels() == 1);

				// The rate and channel count come from the selected format text.
				recordCh = Bass.BASS_RecordStart(MonitorRates(), MonitorChannels(), recordFlag, recordProcDelegate, new IntPtr(record_encode));
				if (recordCh == 0)
				{
					Handle_BASS_Err("BASS_RecordStart");
					return;
				}

				// StartEncoder reports failure by leaving record_encode at 0.
				StartEncoder(recordCh);
				if (record_encode == 0)
				{
					Handle_BASS_Err(ResourceKeys.Get(1526916582));
					return;
				}

				// initiate recording waveform
				waveControl1 = new WaveForm();
				// update every 10ms
				waveControl1.FrameResolution = 0.01f;
				waveControl1.ColorBackground = Color.FromArgb(AppContext.Current.Theme.Col0);
				waveControl1.ColorBeat = Color.FromArgb(AppContext.Current.Theme.Col1);
				waveControl1.ColorMarker = Color.FromArgb(AppContext.Current.Theme.Col2);
				waveControl1.RenderStartRecording(recordCh, 5, 2);
				Bass.BASS_ChannelPlay(recordCh, false); // start recording
			}
			else
			{
				// In mixer mode nothing is captured from hardware: the encoder attaches to the
				// mixer channel, which is then played from the start.
				StartEncoder(MainWindow.Audio.mixerHandle);
				if (record_encode == 0)
				{
					Handle_BASS_Err(ResourceKeys.Get(1526916582));
					return;
				}

				Bass.BASS_ChannelPlay(MainWindow.Audio.mixerHandle, true);
			}

			// tmrMain runs only during a take and is stopped again at the next StartStop.
			tmrMain.Start();
			return;
		}

		// Marks the temp file as holding a finished take, so later starts, format changes and
		// closing ask before discarding it.
		past_recording_source = true;
		// The WMA and WAV wrappers are stopped and disposed here. The command-line encoders were
		// started with BASS_ENCODE_AUTOFREE, so they go away with their channel.
		if (encoderWMA != null)
		{
			encoderWMA.Stop();
			encoderWMA.Dispose();
			encoderWMA = null;
		}
		if (encoderWAV != null)
		{
			encoderWAV.Stop();
			encoderWAV.Dispose();
			encoderWAV = null;
		}
		lblRecordInfo.Text = string.Empty;

		if (radioButtonDevice.Checked)
		{
			// shutdown the recording
			Bass.BASS_ChannelStop(recordCh);
			if (waveControl1 != null)
			{
				waveControl1.RenderStopRecording();
				pictureBoxWave.Image = waveControl1.CreateBitmap(pictureBoxWave.Width, pictureBoxWave.Height, -1, -1, false);
			}
			// The device is released after the final waveform has been rendered from the stopped
			// channel.
			Bass.BASS_RecordFree();
			return;
		}

		// The mixer keeps playing, so its encoder has to be stopped explicitly.
		BassEnc.BASS_Encode_Stop(MainWindow.Audio.mixerHandle);
	}

	/// <summary>
	/// Chooses the encoder by comparing the text of the save format at save_format_list with
	/// resource strings. Any text that matches none of them falls through to WAV.
	/// </summary>
	private void StartEncoder(int channel)
	{
		// encode type selected
		string strEncoderType = comboBoxSaveFormat.Items[save_format_list].ToString();

		if (strEncoderType == ResourceKeys.Get(1526916490))
		{
			// The WMA quality is taken from the VBR rates BASS supports for this channel's
			// frequency and channel count.
			encoderWMA = new EncoderWMA(channel);
			encoderWMA.InputFile = null;
			encoderWMA.OutputFile = userOutputFile;
			encoderWMA.WMA_Use24Bit = MainWindow.Options.OptWma24bit;
			encoderWMA.WMA_UseVBR = true;
			// get the input format, so we can generate the supported encoding rates
			BASS_CHANNELINFO info = new BASS_CHANNELINFO();
			Bass.BASS_ChannelGetInfo(channel, info);
			int[] rates = BassWma.BASS_WMA_EncodeGetRates(info.freq, info.chans, BASSWMAEncode.BASS_WMA_ENCODE_STANDARD | BASSWMAEncode.BASS_WMA_ENCODE_RATES_VBR);
			try
			{
				// The index is round((11 - quality) / 11 * (n - 1)). With 5 rates and quality 9,
				// that is 0.727, rounded to 1. Quality 11 picks rates[0]. If BASS returns no rate
				// array, the catch reports failure.
				encoderWMA.WMA_VBRQuality = rates[(int)Math.Round((11f - MainWindow.Options.OptRecQuality) / 11f * (rates.Length - 1))];
			}
			catch(NullReferenceException)
			{
				record_encode = 0;
				return;
			}

			if (encoderWMA.Start(null, IntPtr.Zero, false))
				record_encode = -10; // we are recording - seems to be working
			else
				record_encode = 0; // we aren't recording
			return;
		}

		if (strEncoderType == ResourceKeys.Get(1526916480))
		{
			string options = String.Empty;
			if (MainWindow.Options.OptRecDownMix)
				options += "--preset tape ";

			// The quality is lowered by one and floored at 1, then subtracted from 10. Quality 4
			// gives "-V 7", and qualities 1 and 2 both give "-V 9".
			int temp_quality = MainWindow.Options.OptRecQuality - 1;
			if (temp_quality < 1) temp_quality = 1;
			temp_quality = 10 - temp_quality;
			options = options + "--vbr-new -V " + InvariantText.Get(temp_quality) + ResourceKeys.Get(1526893906);

			// "-" makes lame read the audio that BASS pipes to its standard input. The returned
			// handle, or 0 on failure, becomes record_encode.
			record_encode = BassEnc.BASS_Encode_Start(channel, "lame.exe " + options + " - \"" + userOutputFile + "\"", BASSEncode.BASS_ENCODE_AUTOFREE, null, IntPtr.Zero);
			return;
		}

		if (strEncoderType == ResourceKeys.Get(1526916681))
		{
			// oggenc2 gets "-q" as quality minus one, plus optional resampling to OptRecRate and
			// downmixing. It also reads from standard input.
			string options = "-q " + InvariantText.Get(MainWindow.Options.OptRecQuality - 1);
			if (MainWindow.Options.OptRecResampling)
				options += " -resample " + InvariantText.Get(MainWindow.Options.OptRecRate);
			if (MainWindow.Options.OptRecDownMix)
				options += " -downmix";

			record_encode = BassEnc.BASS_Encode_Start(channel, "oggenc2.exe --ignorelength - -o \"" + userOutputFile + "\" " + options, BASSEncode.BASS_ENCODE_AUTOFREE, null, IntPtr.Zero);
			return;
		}

		// The WAV writer signals success with -11 instead of a handle.
		encoderWAV = new EncoderWAV(channel);
		encoderWAV.InputFile = null;
		encoderWAV.OutputFile = userOutputFile;
		if (encoderWAV.Start(null, IntPtr.Zero, false))
			record_encode = -11;
		else
			record_encode = 0;
	}

	private DialogResult OverWritePastFile()
	{
		// Returns No when there is nothing to ask about, so callers simply proceed.
		DialogResult dr = DialogResult.No;

		// Asks only when the temp file still holds an unsaved take. Yes opens the save flow, No
		// deletes the temp file, and Cancel unchecks recording and puts the previous save format
		// back.
		if (userOutputFile == tempOutputFile && past_recording_source)
		{
			dr = MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526916713)), AppContext.Current.Translate(ResourceKeys.Get(1526906463)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			this.Activate();
			if (dr == DialogResult.Cancel)
			{
				tblRecord.Checked = false;
				comboBoxSaveFormat.SelectedIndex = save_format_list; // restore setting
			}
			else if (dr == DialogResult.Yes)
				halTextButtonSavePath_Click(halTextButtonSavePath, null);
			else
				File.Delete(userOutputFile);
		}

		return dr;
	}
	#endregion

	#region Form event handling
	private void RecordForm_Load(object sender, EventArgs e)
	{
		// Order matters: the device or mixer mode sets up the source controls before the save
		// format and targets are filled.
		ApplyTheme();
		radioButtonDevice_CheckedChanged(null, null);
		// Index 0 equals the initial save_format_list, so the change handler returns without
		// prompting.
		comboBoxSaveFormat.SelectedIndex = 0;

		// output at temporary directory
		tempOutputFile = Path.GetTempFileName();
		saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		// get the save targets
		saveTargetComboBox.Items.Clear();
		saveTargetComboBox.Items.Add(ResourceKeys.Get(1526916614));
		// The last character of PlaylistPath is cut off before it is listed. Each subfolder then
		// becomes a save target after the fixed first entry.
		string[] folders = Directory.GetDirectories(TornebexMainForm.PlaylistPath.Substring(0, TornebexMainForm.PlaylistPath.Length - 1));
		foreach (string s in folders)
			saveTargetComboBox.Items.Add(Path.GetFileName(s));
		saveTargetComboBox.SelectedIndex = 0;

		tmrRecordPlay.Start();
		UpdateSaveButton();
	}

	internal void ApplyTheme()
	{
		// Recolours the labels and picture boxes, and redraws any existing waveform in the new
		// colours.
		Color back = Color.FromArgb(AppContext.Current.Theme.Col0);
		Color fore = Color.FromArgb(AppContext.Current.Theme.Col3);
		lblRecordTime.BackColor = back;
		lblRecordTime.ForeColor = fore;
		lblPlayTime.BackColor = back;
		lblPlayTime.ForeColor = fore;
		lblRecordInfo.BackColor = back;
		lblRecordInfo.ForeColor = fore;
		lblFileSize.BackColor = back;
		lblFileSize.ForeColor = fore;
		lblEncode.BackColor = back;
		pictureBoxWave.BackColor = back;
		pictureBoxLevel.BackColor = back;
		if (waveControl1 != null)
		{
			waveControl1.ColorBackground = Color.FromArgb(AppContext.Current.Theme.Col0);
			waveControl1.ColorBeat = Color.FromArgb(AppContext.Current.Theme.Col1);
			waveControl1.ColorMarker = Color.FromArgb(AppContext.Current.Theme.Col2);
			pictureBoxWave.Image = waveControl1.CreateBitmap(pictureBoxWave.Width, pictureBoxWave.Height, -1, -1, false);
		}
	}

	private void comboBoxRecordingDevice_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Releases any previous device before the new one is opened, and empties the input list,
		// which also clears the formats through the input handler.
		Bass.BASS_RecordFree();
		comboBoxRecordingInput.Items.Clear();
		if (comboBoxRecordingDevice.SelectedIndex < 0)
			return;

		if (!Bass.BASS_RecordInit(comboBoxRecordingDevice.SelectedIndex))
		{
			Handle_BASS_Err("BASS_RecordInit");
			return;
		}

		// load the inputs and select the active one
		for (int a = 0; Bass.BASS_RecordGetInputName(a) != null; a++)
		{
			string name = Bass.BASS_RecordGetInputName(a);
			comboBoxRecordingInput.Items.Add(name);
			// An input whose flags lack BASS_INPUT_OFF is currently active; if several are, the
			// last one stays selected.
			if (((int)Bass.BASS_RecordGetInput(a) & (int)BASSInput.BASS_INPUT_OFF) == 0)
				comboBoxRecordingInput.SelectedIndex = a;
		}
		if (comboBoxRecordingInput.Items.Count == 0)
			Handle_BASS_Err(ResourceKeys.Get(1526916665));
	}

	private void Handle_BASS_Err(string message)
	{
		// Every error path unchecks the record toggle and releases the device before the message
		// is shown.
		tblRecord.Checked = false;
		Bass.BASS_RecordFree(); // stop recording

		MessageBox.Show(MainWindow, AppContext.Current.Translate(message), AppContext.Current.Translate(ResourceKeys.Get(1526916829)), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		this.Activate();
	}

	private void comboBoxRecordingInput_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Rebuilds the format list for the chosen input and reads its current level into the
		// slider.
		comboBoxRecordingFormat.Items.Clear();
		if (comboBoxRecordingInput.SelectedIndex < 0)
			return;

		Bass.BASS_RecordFree();
		if (!Bass.BASS_RecordInit(comboBoxRecordingDevice.SelectedIndex))
		{
			Handle_BASS_Err("BASS_RecordInit");
			return;
		}

		int input;
		for (input = 0; Bass.BASS_RecordSetInput(input, BASSInput.BASS_INPUT_OFF, -1f); input++)
		{
		} // stop all inputs
		if (!Bass.BASS_RecordSetInput(comboBoxRecordingInput.SelectedIndex, BASSInput.BASS_INPUT_ON, -1f))
		{
			Handle_BASS_Err("BASS_RecordSetInput");
			return;
		}

		BASS_RECORDINFO info = new BASS_RECORDINFO();
		if (!Bass.BASS_RecordGetInfo(info))
		{
			Handle_BASS_Err(ResourceKeys.Get(1526916841));
			return;
		}

		// list the supported formats
		for (int a = 0; a < recordFormat.Length; a++)
		{
			// Only formats whose bit is set in the device's reported formats are listed.
			if (((int)info.formats & (int)recordFormat[a]) != 0)
				comboBoxRecordingFormat.Items.Add(recordMessages[a]);
		}

		float volume = 0f;
		// A return of -1 means the level could not be read. A level of 0.8 shows as 80 on the
		// slider.
		int result = Bass.BASS_RecordGetInput(comboBoxRecordingInput.SelectedIndex, ref volume);
		if (result == -1)
		{
			Handle_BASS_Err(ResourceKeys.Get(1526916745));
			return;
		}

		inputLevelSlider.Position = volume * 100f;
		// The last listed entry is the highest rate the device supports, because recordFormat runs
		// from low to max.
		if (comboBoxRecordingFormat.Items.Count > 0)
			comboBoxRecordingFormat.SelectedIndex = comboBoxRecordingFormat.Items.Count - 1;
	}

	private void RecordForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// A running take is finished and playback stopped before the unsaved-take check.
		if (tblRecord.Checked)
			StopRecording(sender, e);

		tblStop_Click(sender, e);

		// Cancel, which is the default button, keeps the form open and the temp file on disk.
		if (userOutputFile == tempOutputFile && past_recording_source && MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526916773)), AppContext.Current.Translate(ResourceKeys.Get(1526906463)), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
		{
			this.Activate();
			e.Cancel = true;
			return;
		}

		tmrRecordPlay.Stop();

		// Failures deleting the temp file are ignored so closing is never blocked.
		try {File.Delete(tempOutputFile);} // free temp file
		catch{}

		// The playback volume and auto-stop settings are stored in the options when the form
		// closes.
		MainWindow.Options.RecVol = volumeSlider.Position;

		MainWindow.Options.RecChPeriod = autoStopTimeCheckBox.Checked;
		MainWindow.Options.RecPeriod = autoStopTimePicker.Value;
		MainWindow.Options.RecChMB = autoStopSizeCheckBox.Checked;
		MainWindow.Options.RecMB = autoStopSizeBox.Value;
	}

	private void StopRecording(object sender, EventArgs e)
	{
		// Unchecking first makes StartStop take its stopping path. The auto-stops, the buffer
		// check and closing all use this method.
		tblRecord.Checked = false;
		StartStop(sender, e);
	}

	private void UpdateUI(object sender, EventArgs e)
	{
		// Runs on every change of the record toggle and locks the source, save and playback
		// controls while recording.
		comboBoxRecordingDevice.Enabled = !tblRecord.Checked;
		comboBoxRecordingInput.Enabled = !tblRecord.Checked;
		comboBoxRecordingFormat.Enabled = !tblRecord.Checked;
		panelPlay.Enabled = !tblRecord.Checked;
		panelSave.Enabled = !tblRecord.Checked;
		panelStop.Enabled = !tblRecord.Checked;
		inputLevelSlider.Enabled = !tblRecord.Checked;
		radioButtonMixer.Enabled = !tblRecord.Checked;
		radioButtonDevice.Enabled = !tblRecord.Checked && monitorEnabled;
		// The save format can only be changed when saving to a plain file (save target 0).
		comboBoxSaveFormat.Enabled = !tblRecord.Checked && saveTargetComboBox.SelectedIndex == 0;
		halTextButtonDetailRecord.Enabled = !tblRecord.Checked;
	}

	private void tmrMain_Tick(object sender, EventArgs e)
	{
		double pos = 0d;
		// The position is read from whichever channel is being recorded.
		if (radioButtonDevice.Checked)
			pos = Bass.BASS_ChannelBytes2Seconds(recordCh, Bass.BASS_ChannelGetPosition(recordCh));
		else
			pos = Bass.BASS_ChannelBytes2Seconds(MainWindow.Audio.mixerHandle, Bass.BASS_ChannelGetPosition(MainWindow.Audio.mixerHandle));

		lblRecordTime.Text = FormatDuration(pos);

		if (autoStopTimeCheckBox.Checked && tblRecord.Checked)
		{
			// Only the time of day in the picker counts; 00:30:00 becomes 1800 seconds and stops
			// the take once that length has passed.
			float limitTime = autoStopTimePicker.Value.Hour * 3600 + autoStopTimePicker.Value.Minute * 60 + autoStopTimePicker.Value.Second;
			if (pos > limitTime) StopRecording(null, null);
		}
		// reminder in case too small buffer length
		if (MainWindow.BufferLength < 40 && tblRecord.Checked && pos > 20d)
		{
			StopRecording(null, null);
			MessageBox.Show(this, AppContext.Current.Translate(ResourceKeys.Get(1526916929)), AppContext.Current.Translate(ResourceKeys.Get(1526906463)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		// The encode label is shown only on even whole seconds, so it blinks while recording.
		lblEncode.Visible = ((int)pos % 2) == 0 && tblRecord.Checked;

		UpdateFileSize();
	}
	#endregion

	#region Control event handling
	private void checkBoxWaveform_CheckedChanged(object sender, EventArgs e)
	{
		// Unticking clears the images; UpdateSpectrum(int, int) then stops drawing until the box
		// is ticked again.
		if (tblRecord.Checked && !checkBoxWaveform.Checked)
			pictureBoxWave.Image = null;
		pictureBoxLevel.Image = null;
	}

	private void inputLevelSlider_MouseUp(object sender, MouseEventArgs e)
	{
		// Without a selected input, the slider snaps back to 0.
		if (comboBoxRecordingInput.SelectedIndex < 0)
		{
			inputLevelSlider.Position = 0d;
			return;
		}

		Bass.BASS_RecordFree();
		if (!Bass.BASS_RecordInit(comboBoxRecordingDevice.SelectedIndex))
		{
			inputLevelSlider.Position = 0d;
			return;
		}

		// BASS_INPUT_NONE changes only the level and leaves the input on or off; slider 80 sets
		// 0.8. Any failure resets the slider to 0.
		if (!Bass.BASS_RecordSetInput(comboBoxRecordingInput.SelectedIndex, BASSInput.BASS_INPUT_NONE, (float)inputLevelSlider.Position / 100f))
		{
			inputLevelSlider.Position = 0d;
			Handle_BASS_Err(ResourceKeys.Get(1526916969));
		}
	}

	private void UpdateSaveButton()
	{
		// Saving and playback need a recording file; an empty userOutputFile disables both panels.
		halTextButtonSavePath.Enabled = !string.IsNullOrEmpty(userOutputFile);
		panelPlay.Enabled = halTextButtonSavePath.Enabled;
	}

	private void tblPlay_Click(object sender, EventArgs e)
	{
		// While a file is loaded, the button toggles between pause and play.
		if (!playStopped)
		{
			if (MainWindow.Audio.IsPlaying(2))
			{
				MainWindow.Audio.Pause(2);
				return;
			}
			MainWindow.Audio.Play(2);
			return;
		}

		if (File.Exists(userOutputFile))
		{
			try
			{
				// playStopped is cleared before loading, so the volume handler applies the slider
				// to slot 2. Any exception during load or play resets playback and shows an error.
				playStopped = false;
				MainWindow.Audio.Load(2, userOutputFile, false);
				volumeSlider_PositionHandler(sender, e);
				MainWindow.Audio.Play(2);
			}
			catch
			{
				tblStop_Click(null, null);
				MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526916876)), AppContext.Current.Translate(ResourceKeys.Get(1526904599)), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				this.Activate();
			}
		}
	}

	private void tblStop_Click(object sender, EventArgs e)
	{
		if (!playStopped)
		{
			// The finally block marks playback as stopped even if stopping slot 2 throws.
			try
			{
				MainWindow.Audio.Stop(2);
			}
			finally
			{
				playStopped = true;
			}
		}
	}

	private void volumeSlider_PositionHandler(object sender, EventArgs e)
	{
		if (!playStopped)
			MainWindow.Audio.SetVolume(2, (int)Math.Round(volumeSlider.Position));
	}

	private void faderPlay_PositionHandler(object sender, EventArgs e)
	{
		// With nothing loaded, the fader is pushed back to 0; the != 0 test makes a repeated call
		// with 0 do nothing.
		if (playStopped)
		{
			if (faderPlay.Position != 0d)
			{
				faderPlay.Position = 0d;
				return;
			}
		}
		else
		{
			// The fader works in percent: 25 on a 120-second file seeks to 30 seconds. Reaching or
			// passing the end stops playback instead.
			float position = (float)(MainWindow.Audio.GetLength(2) * faderPlay.Position / 100d);
			if (position >= MainWindow.Audio.GetLength(2))
			{
				tblStop_Click(sender, e);
				return;
			}
			MainWindow.Audio.Seek(2, position);
		}
	}

	private void tmrRecordPlay_Tick(object sender, EventArgs e)
	{
		bool playing = false;

		// Playback that has reached its length is treated as finished.
		if (MainWindow.Audio.GetPosition(2) >= MainWindow.Audio.GetLength(2))
			tblStop_Click(sender, e);

		if (playStopped)
		{
			lblPlayTime.Text = AppContext.Current.Translate(ResourceKeys.Get(1526903784));
			faderPlay.Position = 0d;
		}
		else
		{
			if (MainWindow.Audio.GetLength(2) > 0d)
			{
				double progress = 100d * MainWindow.Audio.GetPosition(2) / MainWindow.Audio.GetLength(2);
				// 33.2 % and 33.4 % give steps 99 and 100, so the fader moves in thirds of a
				// percent rather than on every tick.
				if (lastProgressStep != (int)(progress * 3d))
				{
					faderPlay.Position = progress;
					lastProgressStep = (int)(progress * 3d);
				}
			}
			else
				faderPlay.Position = 0d;

			double position = MainWindow.Audio.GetPosition(2);
			lblPlayTime.Text = AudioEngine.FormatTime(position);
			// blink the time while paused
			if (MainWindow.Audio.IsPaused(2) && MainWindow.Audio.GetPosition(2) != 0d)
			{
				if (!showPlayTime)
					lblPlayTime.Text = string.Empty;
				showPlayTime = !showPlayTime;
			}
			else
				playing = true;
		}

		SetPlayButtonState(playing);
	}

	private void SetPlayButtonState(bool playing)
	{
		// Checked is only written when it differs from the wanted state.
		if (playing && !tblPlay.Checked)
		{
			tblPlay.Checked = true;
			return;
		}
		if (!playing && tblPlay.Checked)
			tblPlay.Checked = false;
	}

	private void halTextButtonSavePath_Click(object sender, EventArgs e)
	{
		// Stops playback and releases the device before the file is moved.
		if (string.IsNullOrEmpty(userOutputFile))
			return;

		tblStop_Click(null, null);
		Bass.BASS_RecordFree();
		if (saveTargetComboBox.SelectedIndex < 0)
			return;

		// Target 0 saves anywhere through the file dialog, using the filter of the current save
		// format. The other targets are subfolders of the playlist path.
		if (saveTargetComboBox.SelectedIndex == 0)
		{
			saveFileDialog.InitialDirectory = MainWindow.Options.RecSavePath;
			saveFileDialog.FileName = string.Empty;
			saveFileDialog.Filter = MainWindow.FileTypes.GetFilter(comboBoxSaveFormat.Items[save_format_list].ToString());
			if (saveFileDialog.ShowDialog(MainWindow) == DialogResult.OK)
			{
				if (MoveOutputFile(saveFileDialog.FileName))
				{
					MainWindow.Options.RecSavePath = Path.GetDirectoryName(saveFileDialog.FileName);
					MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526916880)), AppContext.Current.Translate(ResourceKeys.Get(1526906628)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				this.Activate();
				return;
			}
			this.Activate();
			return;
		}

		FolderPickerDialog dialog = new FolderPickerDialog();
		try
		{
			string path = TornebexMainForm.PlaylistPath + saveTargetComboBox.SelectedItem.ToString() + ResourceKeys.Get(1526900079);
			// Index 0 of the folder list is its fixed first entry. Choosing it, or nothing, asks
			// for a new folder name, showing the existing folders.
			if (folderComboBox.SelectedIndex < 1)
			{
				// ask for a new folder
				dialog.Text = AppContext.Current.Translate(ResourceKeys.Get(1526916920));
				dialog.ListColumn.Header = AppContext.Current.Translate(ResourceKeys.Get(1526917082));
				dialog.NameBox.Text = AppContext.Current.Translate(ResourceKeys.Get(1526917089));
				string[] folders = Directory.GetDirectories(path);
				for (int a = 0; a < folders.Length; a++)
					folders[a] = Path.GetFileName(folders[a]);
				dialog.SetItems(folders);
				dialog.ShowDialog(MainWindow);
				this.Activate();
				if (dialog.Confirmed)
				{
					path = path + ResourceKeys.Get(1526903473) + dialog.NameBox.Text;
					Directory.CreateDirectory(path);
					// Refilling the folder list first lets FindString locate the folder just
					// created.
					saveTargetComboBox_SelectedIndexChanged(null, null);
					folderComboBox.SelectedIndex = folderComboBox.FindString(dialog.NameBox.Text);
				}
				else
					return;
			}
			else
				path = path + ResourceKeys.Get(1526903473) + folderComboBox.SelectedItem.ToString();

			// ask for the file name
			dialog.Text = AppContext.Current.Translate(ResourceKeys.Get(1526917001));
			dialog.ListColumn.Header = AppContext.Current.Translate(ResourceKeys.Get(1526917035));
			dialog.NameBox.Text = AppContext.Current.Translate(ResourceKeys.Get(1526917042));
			// Existing files are listed without extensions for the name prompt. The confirmed name
			// plus resource strings forms the target path.
			string[] files = Directory.GetFiles(path);
			for (int a = 0; a < files.Length; a++)
				files[a] = Path.GetFileNameWithoutExtension(files[a]);
			dialog.SetItems(files);
			dialog.ShowDialog(MainWindow);
			if (dialog.Confirmed && MoveOutputFile(path + ResourceKeys.Get(1526903473) + dialog.NameBox.Text + ResourceKeys.Get(1526899982)))
				MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526915159)), AppContext.Current.Translate(ResourceKeys.Get(1526906628)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			this.Activate();
		}
		catch (Exception ex)
		{
			// Any I/O exception in this flow is shown with its message instead of propagating. The
			// dialog is disposed either way.
			MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526915196)) + ResourceKeys.Get(1526904585) + ex.Message + ResourceKeys.Get(1526904576), AppContext.Current.Translate(ResourceKeys.Get(1526904599)), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			this.Activate();
		}
		finally
		{
			dialog.Dispose();
		}
	}

	private bool MoveOutputFile(string path)
	{
		try
		{
			// The unsaved temp file is moved, while an already saved recording is copied, so the
			// earlier saved copy stays. Either call fails if the target exists, and the error box
			// reports it.
			if (userOutputFile == tempOutputFile)
				File.Move(userOutputFile, path);
			else
				File.Copy(userOutputFile, path);
			// Pointing userOutputFile away from the temp file ends the unsaved-take prompts.
			userOutputFile = path;
			return true;
		}
		catch (Exception ex)
		{
			MessageBox.Show(MainWindow, AppContext.Current.Translate(ResourceKeys.Get(1526915101)) + ResourceKeys.Get(1526904585) + ex.Message + ResourceKeys.Get(1526904576), AppContext.Current.Translate(ResourceKeys.Get(1526904599)), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			this.Activate();
			return false;
		}
	}

	private void autoStopTimeCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		autoStopTimePicker.Enabled = autoStopTimeCheckBox.Checked;
	}

	private void autoStopSizeCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		autoStopSizeBox.Enabled = autoStopSizeCheckBox.Checked;
	}

	private void saveTargetComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The folder list only applies to playlist targets (index above 0).
		folderComboBox.Visible = saveTargetComboBox.SelectedIndex > 0;
		labelFolder.Visible = folderComboBox.Visible;
		UpdateFormatSelection();
		if (!folderComboBox.Visible)
			return;

		folderComboBox.Items.Clear();
		// The translated first entry is the one the save flow treats as "new folder".
		folderComboBox.Items.Add(AppContext.Current.Translate(ResourceKeys.Get(1526915105)));
		string[] folders = Directory.GetDirectories(TornebexMainForm.PlaylistPath + saveTargetComboBox.SelectedItem.ToString() + ResourceKeys.Get(1526900079));
		foreach (string s in folders)
			folderComboBox.Items.Add(Path.GetFileName(s));
		folderComboBox.SelectedIndex = 0;
	}

	private void autoStopSizeBox_Leave(object sender, EventArgs e)
	{
		// If the box's text was emptied, the text is rebuilt from its still-valid Value.
		NumericUpDown box = sender as NumericUpDown;
		if (string.IsNullOrEmpty(box.Text))
			box.Text = box.Value.ToString(AppContext.Current.Culture.NumberFormat);
	}

	private void radioButtonDevice_CheckedChanged(object sender, EventArgs e)
	{
		// Only device recording may save into playlist folders; mixer mode forces target 0.
		saveTargetComboBox.Enabled = radioButtonDevice.Checked;
		if (radioButtonDevice.Checked)
		{
			// load devices
			comboBoxRecordingDevice.Items.Clear();

			BASS_DEVICEINFO dsi = new BASS_DEVICEINFO();
			// Devices are enumerated until BASS_RecordGetDeviceInfo fails. Selecting the default
			// device starts the chain that fills inputs and formats.
			for (int a = 0; Bass.BASS_RecordGetDeviceInfo(a, dsi); a++)
			{
				comboBoxRecordingDevice.Items.Add(dsi.name);
				// select the default device
				if ((dsi.flags & BASSDeviceInfo.BASS_DEVICE_DEFAULT) != 0) comboBoxRecordingDevice.SelectedIndex = a;
			}
			// With no device, the form falls back to mixer mode and keeps the device option
			// disabled for good.
			if (comboBoxRecordingDevice.Items.Count == 0)
			{
				radioButtonMixer.Checked = true;
				radioButtonDevice.Enabled = false;
				monitorEnabled = false;
			}
		}
		else
		{
			saveTargetComboBox.SelectedIndex = 0;
		}

		panelMicSetting.Visible = radioButtonDevice.Checked;
		UpdateFormatSelection();
	}

	// the save format is only selectable when saving to a file
	private void UpdateFormatSelection()
	{
		// Resetting the format to 0 runs comboBoxSaveFormat_SelectedIndexChanged, which may prompt
		// about an unsaved take.
		if (saveTargetComboBox.SelectedIndex == 0)
		{
			comboBoxSaveFormat.Enabled = true;
			return;
		}
		comboBoxSaveFormat.SelectedIndex = 0;
		comboBoxSaveFormat.Enabled = false;
	}

	private void halTextButtonDetailRecord_Click(object sender, EventArgs e)
	{
		MainWindow.ShowOptions(3);
	}

	private void comboBoxSaveFormat_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Re-selecting the current index returns at once. This includes the restore done in
		// OverWritePastFile, which therefore never prompts twice.
		if (comboBoxSaveFormat.SelectedIndex == save_format_list)
			return;
		if (OverWritePastFile() == DialogResult.Cancel)
			return;

		save_format_list = comboBoxSaveFormat.SelectedIndex;
		past_recording_source = false;
		// A new format forgets the previous file, so save and play stay disabled until the next
		// recording.
		userOutputFile = string.Empty;
		UpdateSaveButton();
	}
	#endregion

	#region Component Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components is created in InitializeComponent, so after construction the encoders are
		// disposed whenever disposing is true.
		if (disposing && (components != null))
		{
			if (encoderWMA != null)
				encoderWMA.Dispose();
			if (encoderWAV != null)
				encoderWAV.Dispose();

			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordForm));
		this.pictureBoxWave = new System.Windows.Forms.PictureBox();
		this.comboBoxRecordingDevice = new System.Windows.Forms.ComboBox();
		this.checkBoxWaveform = new System.Windows.Forms.CheckBox();
		this.labelMicLevel = new System.Windows.Forms.Label();
		this.inputLevelSlider = new HoverButton();
		this.comboBoxRecordingFormat = new System.Windows.Forms.ComboBox();
		this.labelRecordingFormat = new System.Windows.Forms.Label();
		this.labelMicrophone = new System.Windows.Forms.Label();
		this.lblEncode = new System.Windows.Forms.Label();
		this.tblRecord = new ClickableLabel();
		this.comboBoxRecordingInput = new System.Windows.Forms.ComboBox();
		this.lblFileSize = new System.Windows.Forms.Label();
		this.labelRecordingDevice = new System.Windows.Forms.Label();
		this.lblRecordInfo = new System.Windows.Forms.Label();
		this.lblRecordTime = new System.Windows.Forms.Label();
		this.pictureBoxLevel = new System.Windows.Forms.PictureBox();
		this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
		this.lblPlayTime = new System.Windows.Forms.Label();
		this.labelVolume = new System.Windows.Forms.Label();
		this.volumeSlider = new HoverButton();
		this.tblPlay = new ClickableLabel();
		this.faderPlay = new HoverButton();
		this.tblStop = new ClickableLabel();
		this.halTextButtonSavePath = new ClickableLabel();
		this.labelFolder = new System.Windows.Forms.Label();
		this.folderComboBox = new System.Windows.Forms.ComboBox();
		this.labelSaveTarget = new System.Windows.Forms.Label();
		this.saveTargetComboBox = new System.Windows.Forms.ComboBox();
		this.autoStopSizeBox = new System.Windows.Forms.NumericUpDown();
		this.autoStopSizeCheckBox = new System.Windows.Forms.CheckBox();
		this.autoStopTimePicker = new System.Windows.Forms.DateTimePicker();
		this.autoStopTimeCheckBox = new System.Windows.Forms.CheckBox();
		this.panelRecord = new ContentPanel();
		this.halTextButtonDetailRecord = new ClickableLabel();
		this.radioButtonMixer = new System.Windows.Forms.RadioButton();
		this.comboBoxSaveFormat = new System.Windows.Forms.ComboBox();
		this.labelSaveFormat = new System.Windows.Forms.Label();
		this.radioButtonDevice = new System.Windows.Forms.RadioButton();
		this.panelPlay = new ContentPanel();
		this.panelSave = new ContentPanel();
		this.panelStop = new ContentPanel();
		this.panelMicSetting = new ContentPanel();
		this.tmrMain = new System.Windows.Forms.Timer(this.components);
		this.tmrRecordPlay = new System.Windows.Forms.Timer(this.components);
		this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxWave)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.autoStopSizeBox)).BeginInit();
		this.panelRecord.SuspendLayout();
		this.panelPlay.SuspendLayout();
		this.panelSave.SuspendLayout();
		this.panelStop.SuspendLayout();
		this.panelMicSetting.SuspendLayout();
		this.SuspendLayout();
		// 
		// pictureBoxWave
		// 
		resources.ApplyResources(this.pictureBoxWave, "pictureBoxWave");
		this.errorProvider.SetError(this.pictureBoxWave, resources.GetString("pictureBoxWave.Error"));
		this.errorProvider.SetIconAlignment(this.pictureBoxWave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBoxWave.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.pictureBoxWave, ((int)(resources.GetObject("pictureBoxWave.IconPadding"))));
		this.pictureBoxWave.Name = "pictureBoxWave";
		this.pictureBoxWave.TabStop = false;
		ToolTipHelper.SetToolTip(this.pictureBoxWave, resources.GetString("pictureBoxWave.ToolTip"));
		// 
		// comboBoxRecordingDevice
		// 
		resources.ApplyResources(this.comboBoxRecordingDevice, "comboBoxRecordingDevice");
		this.comboBoxRecordingDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.comboBoxRecordingDevice, resources.GetString("comboBoxRecordingDevice.Error"));
		this.comboBoxRecordingDevice.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.comboBoxRecordingDevice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxRecordingDevice.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.comboBoxRecordingDevice, ((int)(resources.GetObject("comboBoxRecordingDevice.IconPadding"))));
		this.comboBoxRecordingDevice.Name = "comboBoxRecordingDevice";
		ToolTipHelper.SetToolTip(this.comboBoxRecordingDevice, resources.GetString("comboBoxRecordingDevice.ToolTip"));
		this.comboBoxRecordingDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecordingDevice_SelectedIndexChanged);
		// 
		// checkBoxWaveform
		// 
		resources.ApplyResources(this.checkBoxWaveform, "checkBoxWaveform");
		this.checkBoxWaveform.Checked = true;
		this.checkBoxWaveform.CheckState = System.Windows.Forms.CheckState.Checked;
		this.errorProvider.SetError(this.checkBoxWaveform, resources.GetString("checkBoxWaveform.Error"));
		this.errorProvider.SetIconAlignment(this.checkBoxWaveform, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxWaveform.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.checkBoxWaveform, ((int)(resources.GetObject("checkBoxWaveform.IconPadding"))));
		this.checkBoxWaveform.Name = "checkBoxWaveform";
		ToolTipHelper.SetToolTip(this.checkBoxWaveform, resources.GetString("checkBoxWaveform.ToolTip"));
		this.checkBoxWaveform.UseVisualStyleBackColor = false;
		this.checkBoxWaveform.CheckedChanged += new System.EventHandler(this.checkBoxWaveform_CheckedChanged);
		// 
		// labelMicLevel
		// 
		resources.ApplyResources(this.labelMicLevel, "labelMicLevel");
		this.errorProvider.SetError(this.labelMicLevel, resources.GetString("labelMicLevel.Error"));
		this.errorProvider.SetIconAlignment(this.labelMicLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMicLevel.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelMicLevel, ((int)(resources.GetObject("labelMicLevel.IconPadding"))));
		this.labelMicLevel.Name = "labelMicLevel";
		ToolTipHelper.SetToolTip(this.labelMicLevel, resources.GetString("labelMicLevel.ToolTip"));
		// 
		// inputLevelSlider
		// 
		resources.ApplyResources(this.inputLevelSlider, "inputLevelSlider");
		this.inputLevelSlider.ClickToSeek = false;
		this.inputLevelSlider.Cursor = System.Windows.Forms.Cursors.Hand;
		this.inputLevelSlider.ShowPosition = true;
		this.errorProvider.SetError(this.inputLevelSlider, resources.GetString("inputLevelSlider.Error"));
		this.inputLevelSlider.ShowBar = true;
		this.errorProvider.SetIconAlignment(this.inputLevelSlider, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("inputLevelSlider.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.inputLevelSlider, ((int)(resources.GetObject("inputLevelSlider.IconPadding"))));
		this.inputLevelSlider.InstructionLabel = ResourceKeys.Get(1526920792);
		this.inputLevelSlider.Name = "inputLevelSlider";
		this.inputLevelSlider.HandleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.inputLevelSlider.HandleThickness = 1F;
		this.inputLevelSlider.ShowHandle = false;
		ToolTipHelper.SetToolTip(this.inputLevelSlider, resources.GetString("inputLevelSlider.ToolTip"));
		this.inputLevelSlider.Position = 80D;
		this.inputLevelSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputLevelSlider_MouseUp);
		// 
		// comboBoxRecordingFormat
		// 
		resources.ApplyResources(this.comboBoxRecordingFormat, "comboBoxRecordingFormat");
		this.comboBoxRecordingFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.comboBoxRecordingFormat, resources.GetString("comboBoxRecordingFormat.Error"));
		this.comboBoxRecordingFormat.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.comboBoxRecordingFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxRecordingFormat.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.comboBoxRecordingFormat, ((int)(resources.GetObject("comboBoxRecordingFormat.IconPadding"))));
		this.comboBoxRecordingFormat.Name = "comboBoxRecordingFormat";
		ToolTipHelper.SetToolTip(this.comboBoxRecordingFormat, resources.GetString("comboBoxRecordingFormat.ToolTip"));
		// 
		// labelRecordingFormat
		// 
		resources.ApplyResources(this.labelRecordingFormat, "labelRecordingFormat");
		this.errorProvider.SetError(this.labelRecordingFormat, resources.GetString("labelRecordingFormat.Error"));
		this.errorProvider.SetIconAlignment(this.labelRecordingFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelRecordingFormat.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelRecordingFormat, ((int)(resources.GetObject("labelRecordingFormat.IconPadding"))));
		this.labelRecordingFormat.Name = "labelRecordingFormat";
		ToolTipHelper.SetToolTip(this.labelRecordingFormat, resources.GetString("labelRecordingFormat.ToolTip"));
		// 
		// labelMicrophone
		// 
		resources.ApplyResources(this.labelMicrophone, "labelMicrophone");
		this.errorProvider.SetError(this.labelMicrophone, resources.GetString("labelMicrophone.Error"));
		this.errorProvider.SetIconAlignment(this.labelMicrophone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMicrophone.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelMicrophone, ((int)(resources.GetObject("labelMicrophone.IconPadding"))));
		this.labelMicrophone.Name = "labelMicrophone";
		ToolTipHelper.SetToolTip(this.labelMicrophone, resources.GetString("labelMicrophone.ToolTip"));
		// 
		// lblEncode
		// 
		resources.ApplyResources(this.lblEncode, "lblEncode");
		this.errorProvider.SetError(this.lblEncode, resources.GetString("lblEncode.Error"));
		this.lblEncode.ForeColor = System.Drawing.Color.Red;
		this.errorProvider.SetIconAlignment(this.lblEncode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEncode.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.lblEncode, ((int)(resources.GetObject("lblEncode.IconPadding"))));
		this.lblEncode.Name = "lblEncode";
		ToolTipHelper.SetToolTip(this.lblEncode, resources.GetString("lblEncode.ToolTip"));
		// 
		// tblRecord
		// 
		resources.ApplyResources(this.tblRecord, "tblRecord");
		this.tblRecord.IsToggle = true;
		this.tblRecord.Checked = false;
		this.errorProvider.SetError(this.tblRecord, resources.GetString("tblRecord.Error"));
		this.tblRecord.BorderColor = System.Drawing.Color.Black;
		this.errorProvider.SetIconAlignment(this.tblRecord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblRecord.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.tblRecord, ((int)(resources.GetObject("tblRecord.IconPadding"))));
		this.tblRecord.InstructionLabel = "f04b";
		this.tblRecord.DrawShadow = false;
		this.tblRecord.Name = "tblRecord";
		this.tblRecord.TextAlign = AlteTor.TextAlignFormat.CenterMid;
		this.tblRecord.TextBufferValue = 2;
		ToolTipHelper.SetToolTip(this.tblRecord, resources.GetString("tblRecord.ToolTip"));
		this.tblRecord.UseClickFunction = false;
		this.tblRecord.DrawBorder = false;
		this.tblRecord.CheckedChanged += new System.EventHandler(this.UpdateUI);
		this.tblRecord.Click += new System.EventHandler(this.StartStop);
		this.tblRecord.DoubleClick += new System.EventHandler(this.StartStop);
		// 
		// comboBoxRecordingInput
		// 
		resources.ApplyResources(this.comboBoxRecordingInput, "comboBoxRecordingInput");
		this.comboBoxRecordingInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.comboBoxRecordingInput, resources.GetString("comboBoxRecordingInput.Error"));
		this.comboBoxRecordingInput.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.comboBoxRecordingInput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxRecordingInput.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.comboBoxRecordingInput, ((int)(resources.GetObject("comboBoxRecordingInput.IconPadding"))));
		this.comboBoxRecordingInput.Name = "comboBoxRecordingInput";
		ToolTipHelper.SetToolTip(this.comboBoxRecordingInput, resources.GetString("comboBoxRecordingInput.ToolTip"));
		this.comboBoxRecordingInput.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecordingInput_SelectedIndexChanged);
		// 
		// lblFileSize
		// 
		resources.ApplyResources(this.lblFileSize, "lblFileSize");
		this.errorProvider.SetError(this.lblFileSize, resources.GetString("lblFileSize.Error"));
		this.lblFileSize.ForeColor = System.Drawing.Color.White;
		this.errorProvider.SetIconAlignment(this.lblFileSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFileSize.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.lblFileSize, ((int)(resources.GetObject("lblFileSize.IconPadding"))));
		this.lblFileSize.Name = "lblFileSize";
		ToolTipHelper.SetToolTip(this.lblFileSize, resources.GetString("lblFileSize.ToolTip"));
		// 
		// labelRecordingDevice
		// 
		resources.ApplyResources(this.labelRecordingDevice, "labelRecordingDevice");
		this.errorProvider.SetError(this.labelRecordingDevice, resources.GetString("labelRecordingDevice.Error"));
		this.errorProvider.SetIconAlignment(this.labelRecordingDevice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelRecordingDevice.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelRecordingDevice, ((int)(resources.GetObject("labelRecordingDevice.IconPadding"))));
		this.labelRecordingDevice.Name = "labelRecordingDevice";
		ToolTipHelper.SetToolTip(this.labelRecordingDevice, resources.GetString("labelRecordingDevice.ToolTip"));
		// 
		// lblRecordInfo
		// 
		resources.ApplyResources(this.lblRecordInfo, "lblRecordInfo");
		this.errorProvider.SetError(this.lblRecordInfo, resources.GetString("lblRecordInfo.Error"));
		this.lblRecordInfo.ForeColor = System.Drawing.Color.White;
		this.errorProvider.SetIconAlignment(this.lblRecordInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRecordInfo.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.lblRecordInfo, ((int)(resources.GetObject("lblRecordInfo.IconPadding"))));
		this.lblRecordInfo.Name = "lblRecordInfo";
		ToolTipHelper.SetToolTip(this.lblRecordInfo, resources.GetString("lblRecordInfo.ToolTip"));
		// 
		// lblRecordTime
		// 
		resources.ApplyResources(this.lblRecordTime, "lblRecordTime");
		this.errorProvider.SetError(this.lblRecordTime, resources.GetString("lblRecordTime.Error"));
		this.lblRecordTime.ForeColor = System.Drawing.Color.White;
		this.errorProvider.SetIconAlignment(this.lblRecordTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRecordTime.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.lblRecordTime, ((int)(resources.GetObject("lblRecordTime.IconPadding"))));
		this.lblRecordTime.Name = "lblRecordTime";
		ToolTipHelper.SetToolTip(this.lblRecordTime, resources.GetString("lblRecordTime.ToolTip"));
		// 
		// pictureBoxLevel
		// 
		resources.ApplyResources(this.pictureBoxLevel, "pictureBoxLevel");
		this.errorProvider.SetError(this.pictureBoxLevel, resources.GetString("pictureBoxLevel.Error"));
		this.errorProvider.SetIconAlignment(this.pictureBoxLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBoxLevel.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.pictureBoxLevel, ((int)(resources.GetObject("pictureBoxLevel.IconPadding"))));
		this.pictureBoxLevel.Name = "pictureBoxLevel";
		this.pictureBoxLevel.TabStop = false;
		ToolTipHelper.SetToolTip(this.pictureBoxLevel, resources.GetString("pictureBoxLevel.ToolTip"));
		// 
		// errorProvider
		// 
		this.errorProvider.ContainerControl = this;
		resources.ApplyResources(this.errorProvider, "errorProvider");
		// 
		// lblPlayTime
		// 
		resources.ApplyResources(this.lblPlayTime, "lblPlayTime");
		this.errorProvider.SetError(this.lblPlayTime, resources.GetString("lblPlayTime.Error"));
		this.lblPlayTime.ForeColor = System.Drawing.Color.White;
		this.errorProvider.SetIconAlignment(this.lblPlayTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlayTime.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.lblPlayTime, ((int)(resources.GetObject("lblPlayTime.IconPadding"))));
		this.lblPlayTime.Name = "lblPlayTime";
		ToolTipHelper.SetToolTip(this.lblPlayTime, resources.GetString("lblPlayTime.ToolTip"));
		// 
		// labelVolume
		// 
		resources.ApplyResources(this.labelVolume, "labelVolume");
		this.errorProvider.SetError(this.labelVolume, resources.GetString("labelVolume.Error"));
		this.errorProvider.SetIconAlignment(this.labelVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelVolume.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelVolume, ((int)(resources.GetObject("labelVolume.IconPadding"))));
		this.labelVolume.Name = "labelVolume";
		ToolTipHelper.SetToolTip(this.labelVolume, resources.GetString("labelVolume.ToolTip"));
		// 
		// volumeSlider
		// 
		resources.ApplyResources(this.volumeSlider, "volumeSlider");
		this.volumeSlider.ClickToSeek = false;
		this.volumeSlider.Cursor = System.Windows.Forms.Cursors.Hand;
		this.volumeSlider.ShowPosition = true;
		this.errorProvider.SetError(this.volumeSlider, resources.GetString("volumeSlider.Error"));
		this.volumeSlider.ShowBar = true;
		this.errorProvider.SetIconAlignment(this.volumeSlider, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("volumeSlider.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.volumeSlider, ((int)(resources.GetObject("volumeSlider.IconPadding"))));
		this.volumeSlider.InstructionLabel = ResourceKeys.Get(1526920792);
		this.volumeSlider.Name = "volumeSlider";
		this.volumeSlider.HandleColor = System.Drawing.Color.Gold;
		this.volumeSlider.HandleThickness = 1F;
		this.volumeSlider.ShowHandle = false;
		ToolTipHelper.SetToolTip(this.volumeSlider, resources.GetString("volumeSlider.ToolTip"));
		this.volumeSlider.Position = 80D;
		this.volumeSlider.PositionHandler += new System.EventHandler(this.volumeSlider_PositionHandler);
		// 
		// tblPlay
		// 
		resources.ApplyResources(this.tblPlay, "tblPlay");
		this.tblPlay.IsToggle = true;
		this.tblPlay.Checked = false;
		this.errorProvider.SetError(this.tblPlay, resources.GetString("tblPlay.Error"));
		this.tblPlay.BorderColor = System.Drawing.Color.Black;
		this.errorProvider.SetIconAlignment(this.tblPlay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblPlay.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.tblPlay, ((int)(resources.GetObject("tblPlay.IconPadding"))));
		this.tblPlay.InstructionLabel = "f04b";
		this.tblPlay.DrawShadow = false;
		this.tblPlay.Name = "tblPlay";
		this.tblPlay.TextAlign = AlteTor.TextAlignFormat.CenterMid;
		this.tblPlay.TextBufferValue = 2;
		ToolTipHelper.SetToolTip(this.tblPlay, resources.GetString("tblPlay.ToolTip"));
		this.tblPlay.UseClickFunction = false;
		this.tblPlay.DrawBorder = false;
		this.tblPlay.ButtonClick += new System.EventHandler(this.tblPlay_Click);
		// 
		// faderPlay
		// 
		resources.ApplyResources(this.faderPlay, "faderPlay");
		this.faderPlay.ClickToSeek = false;
		this.faderPlay.Cursor = System.Windows.Forms.Cursors.Hand;
		this.faderPlay.ShowPosition = true;
		this.errorProvider.SetError(this.faderPlay, resources.GetString("faderPlay.Error"));
		this.faderPlay.ShowBar = true;
		this.errorProvider.SetIconAlignment(this.faderPlay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("faderPlay.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.faderPlay, ((int)(resources.GetObject("faderPlay.IconPadding"))));
		this.faderPlay.InstructionLabel = "f067";
		this.faderPlay.Name = "faderPlay";
		this.faderPlay.HandleColor = System.Drawing.Color.Gold;
		this.faderPlay.HandleThickness = 2F;
		this.faderPlay.ShowHandle = false;
		ToolTipHelper.SetToolTip(this.faderPlay, resources.GetString("faderPlay.ToolTip"));
		this.faderPlay.Position = 50D;
		this.faderPlay.PositionHandler += new System.EventHandler(this.faderPlay_PositionHandler);
		// 
		// tblStop
		// 
		resources.ApplyResources(this.tblStop, "tblStop");
		this.tblStop.IsToggle = false;
		this.tblStop.Checked = false;
		this.errorProvider.SetError(this.tblStop, resources.GetString("tblStop.Error"));
		this.tblStop.BorderColor = System.Drawing.Color.Black;
		this.errorProvider.SetIconAlignment(this.tblStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblStop.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.tblStop, ((int)(resources.GetObject("tblStop.IconPadding"))));
		this.tblStop.InstructionLabel = "f04d";
		this.tblStop.DrawShadow = false;
		this.tblStop.Name = "tblStop";
		this.tblStop.TextAlign = AlteTor.TextAlignFormat.CenterMid;
		this.tblStop.TextBufferValue = 2;
		ToolTipHelper.SetToolTip(this.tblStop, resources.GetString("tblStop.ToolTip"));
		this.tblStop.UseClickFunction = false;
		this.tblStop.DrawBorder = false;
		this.tblStop.ButtonClick += new System.EventHandler(this.tblStop_Click);
		// 
		// halTextButtonSavePath
		// 
		resources.ApplyResources(this.halTextButtonSavePath, "halTextButtonSavePath");
		this.halTextButtonSavePath.IsToggle = false;
		this.halTextButtonSavePath.Checked = false;
		this.errorProvider.SetError(this.halTextButtonSavePath, resources.GetString("halTextButtonSavePath.Error"));
		this.halTextButtonSavePath.BorderColor = System.Drawing.Color.Black;
		this.errorProvider.SetIconAlignment(this.halTextButtonSavePath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("halTextButtonSavePath.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.halTextButtonSavePath, ((int)(resources.GetObject("halTextButtonSavePath.IconPadding"))));
		this.halTextButtonSavePath.InstructionLabel = "lang save";
		this.halTextButtonSavePath.DrawShadow = false;
		this.halTextButtonSavePath.Name = "halTextButtonSavePath";
		this.halTextButtonSavePath.TextAlign = AlteTor.TextAlignFormat.CenterMid;
		this.halTextButtonSavePath.TextBufferValue = 2;
		ToolTipHelper.SetToolTip(this.halTextButtonSavePath, resources.GetString("halTextButtonSavePath.ToolTip"));
		this.halTextButtonSavePath.UseClickFunction = false;
		this.halTextButtonSavePath.DrawBorder = false;
		this.halTextButtonSavePath.Click += new System.EventHandler(this.halTextButtonSavePath_Click);
		// 
		// labelFolder
		// 
		resources.ApplyResources(this.labelFolder, "labelFolder");
		this.errorProvider.SetError(this.labelFolder, resources.GetString("labelFolder.Error"));
		this.errorProvider.SetIconAlignment(this.labelFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFolder.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelFolder, ((int)(resources.GetObject("labelFolder.IconPadding"))));
		this.labelFolder.Name = "labelFolder";
		ToolTipHelper.SetToolTip(this.labelFolder, resources.GetString("labelFolder.ToolTip"));
		// 
		// folderComboBox
		// 
		resources.ApplyResources(this.folderComboBox, "folderComboBox");
		this.folderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.folderComboBox, resources.GetString("folderComboBox.Error"));
		this.folderComboBox.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.folderComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("folderComboBox.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.folderComboBox, ((int)(resources.GetObject("folderComboBox.IconPadding"))));
		this.folderComboBox.Items.AddRange(new object[] {
		resources.GetString("folderComboBox.Items"),
		resources.GetString("folderComboBox.Items1"),
		resources.GetString("folderComboBox.Items2"),
		resources.GetString("folderComboBox.Items3"),
		resources.GetString("folderComboBox.Items4")});
		this.folderComboBox.Name = "folderComboBox";
		ToolTipHelper.SetToolTip(this.folderComboBox, resources.GetString("folderComboBox.ToolTip"));
		// 
		// labelSaveTarget
		// 
		resources.ApplyResources(this.labelSaveTarget, "labelSaveTarget");
		this.errorProvider.SetError(this.labelSaveTarget, resources.GetString("labelSaveTarget.Error"));
		this.errorProvider.SetIconAlignment(this.labelSaveTarget, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSaveTarget.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelSaveTarget, ((int)(resources.GetObject("labelSaveTarget.IconPadding"))));
		this.labelSaveTarget.Name = "labelSaveTarget";
		ToolTipHelper.SetToolTip(this.labelSaveTarget, resources.GetString("labelSaveTarget.ToolTip"));
		// 
		// saveTargetComboBox
		// 
		resources.ApplyResources(this.saveTargetComboBox, "saveTargetComboBox");
		this.saveTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.saveTargetComboBox, resources.GetString("saveTargetComboBox.Error"));
		this.saveTargetComboBox.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.saveTargetComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("saveTargetComboBox.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.saveTargetComboBox, ((int)(resources.GetObject("saveTargetComboBox.IconPadding"))));
		this.saveTargetComboBox.Items.AddRange(new object[] {
		resources.GetString("saveTargetComboBox.Items"),
		resources.GetString("saveTargetComboBox.Items1"),
		resources.GetString("saveTargetComboBox.Items2"),
		resources.GetString("saveTargetComboBox.Items3"),
		resources.GetString("saveTargetComboBox.Items4")});
		this.saveTargetComboBox.Name = "saveTargetComboBox";
		ToolTipHelper.SetToolTip(this.saveTargetComboBox, resources.GetString("saveTargetComboBox.ToolTip"));
		this.saveTargetComboBox.SelectedIndexChanged += new System.EventHandler(this.saveTargetComboBox_SelectedIndexChanged);
		// 
		// autoStopSizeBox
		// 
		resources.ApplyResources(this.autoStopSizeBox, "autoStopSizeBox");
		this.errorProvider.SetError(this.autoStopSizeBox, resources.GetString("autoStopSizeBox.Error"));
		this.errorProvider.SetIconAlignment(this.autoStopSizeBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("autoStopSizeBox.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.autoStopSizeBox, ((int)(resources.GetObject("autoStopSizeBox.IconPadding"))));
		this.autoStopSizeBox.Maximum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		this.autoStopSizeBox.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.autoStopSizeBox.Name = "autoStopSizeBox";
		ToolTipHelper.SetToolTip(this.autoStopSizeBox, resources.GetString("autoStopSizeBox.ToolTip"));
		this.autoStopSizeBox.Value = new decimal(new int[] {
		10,
		0,
		0,
		0});
		this.autoStopSizeBox.Leave += new System.EventHandler(this.autoStopSizeBox_Leave);
		// 
		// autoStopSizeCheckBox
		// 
		resources.ApplyResources(this.autoStopSizeCheckBox, "autoStopSizeCheckBox");
		this.errorProvider.SetError(this.autoStopSizeCheckBox, resources.GetString("autoStopSizeCheckBox.Error"));
		this.errorProvider.SetIconAlignment(this.autoStopSizeCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("autoStopSizeCheckBox.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.autoStopSizeCheckBox, ((int)(resources.GetObject("autoStopSizeCheckBox.IconPadding"))));
		this.autoStopSizeCheckBox.Name = "autoStopSizeCheckBox";
		ToolTipHelper.SetToolTip(this.autoStopSizeCheckBox, resources.GetString("autoStopSizeCheckBox.ToolTip"));
		this.autoStopSizeCheckBox.UseVisualStyleBackColor = false;
		this.autoStopSizeCheckBox.CheckedChanged += new System.EventHandler(this.autoStopSizeCheckBox_CheckedChanged);
		// 
		// autoStopTimePicker
		// 
		resources.ApplyResources(this.autoStopTimePicker, "autoStopTimePicker");
		this.errorProvider.SetError(this.autoStopTimePicker, resources.GetString("autoStopTimePicker.Error"));
		this.autoStopTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.errorProvider.SetIconAlignment(this.autoStopTimePicker, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("autoStopTimePicker.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.autoStopTimePicker, ((int)(resources.GetObject("autoStopTimePicker.IconPadding"))));
		this.autoStopTimePicker.Name = "autoStopTimePicker";
		this.autoStopTimePicker.ShowUpDown = true;
		ToolTipHelper.SetToolTip(this.autoStopTimePicker, resources.GetString("autoStopTimePicker.ToolTip"));
		this.autoStopTimePicker.Value = new System.DateTime(2006, 7, 15, 0, 30, 0, 0);
		// 
		// autoStopTimeCheckBox
		// 
		resources.ApplyResources(this.autoStopTimeCheckBox, "autoStopTimeCheckBox");
		this.errorProvider.SetError(this.autoStopTimeCheckBox, resources.GetString("autoStopTimeCheckBox.Error"));
		this.errorProvider.SetIconAlignment(this.autoStopTimeCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("autoStopTimeCheckBox.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.autoStopTimeCheckBox, ((int)(resources.GetObject("autoStopTimeCheckBox.IconPadding"))));
		this.autoStopTimeCheckBox.Name = "autoStopTimeCheckBox";
		ToolTipHelper.SetToolTip(this.autoStopTimeCheckBox, resources.GetString("autoStopTimeCheckBox.ToolTip"));
		this.autoStopTimeCheckBox.UseVisualStyleBackColor = false;
		this.autoStopTimeCheckBox.CheckedChanged += new System.EventHandler(this.autoStopTimeCheckBox_CheckedChanged);
		// 
		// panelRecord
		// 
		resources.ApplyResources(this.panelRecord, "panelRecord");
		this.panelRecord.Controls.Add(this.halTextButtonDetailRecord);
		this.panelRecord.Controls.Add(this.radioButtonMixer);
		this.panelRecord.Controls.Add(this.comboBoxSaveFormat);
		this.panelRecord.Controls.Add(this.labelSaveFormat);
		this.panelRecord.Controls.Add(this.radioButtonDevice);
		this.panelRecord.Controls.Add(this.lblEncode);
		this.panelRecord.Controls.Add(this.lblRecordTime);
		this.panelRecord.Controls.Add(this.lblRecordInfo);
		this.panelRecord.Controls.Add(this.lblFileSize);
		this.panelRecord.Controls.Add(this.tblRecord);
		this.errorProvider.SetError(this.panelRecord, resources.GetString("panelRecord.Error"));
		this.errorProvider.SetIconAlignment(this.panelRecord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelRecord.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.panelRecord, ((int)(resources.GetObject("panelRecord.IconPadding"))));
		this.panelRecord.InstructionLabel = ResourceKeys.Get(1526890990);
		this.panelRecord.Name = "panelRecord";
		this.panelRecord.TextAlign = AlteTor.TextAlignFormat.CenterTop;
		this.panelRecord.TextBufferValue = 5;
		ToolTipHelper.SetToolTip(this.panelRecord, resources.GetString("panelRecord.ToolTip"));
		// 
		// halTextButtonDetailRecord
		// 
		resources.ApplyResources(this.halTextButtonDetailRecord, "halTextButtonDetailRecord");
		this.halTextButtonDetailRecord.IsToggle = false;
		this.halTextButtonDetailRecord.Checked = false;
		this.errorProvider.SetError(this.halTextButtonDetailRecord, resources.GetString("halTextButtonDetailRecord.Error"));
		this.halTextButtonDetailRecord.BorderColor = System.Drawing.Color.Black;
		this.errorProvider.SetIconAlignment(this.halTextButtonDetailRecord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("halTextButtonDetailRecord.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.halTextButtonDetailRecord, ((int)(resources.GetObject("halTextButtonDetailRecord.IconPadding"))));
		this.halTextButtonDetailRecord.InstructionLabel = ResourceKeys.Get(1526912861);
		this.halTextButtonDetailRecord.DrawShadow = false;
		this.halTextButtonDetailRecord.Name = "halTextButtonDetailRecord";
		this.halTextButtonDetailRecord.TextAlign = AlteTor.TextAlignFormat.CenterMid;
		this.halTextButtonDetailRecord.TextBufferValue = 2;
		ToolTipHelper.SetToolTip(this.halTextButtonDetailRecord, resources.GetString("halTextButtonDetailRecord.ToolTip"));
		this.halTextButtonDetailRecord.UseClickFunction = false;
		this.halTextButtonDetailRecord.DrawBorder = false;
		this.halTextButtonDetailRecord.Click += new System.EventHandler(this.halTextButtonDetailRecord_Click);
		// 
		// radioButtonMixer
		// 
		resources.ApplyResources(this.radioButtonMixer, "radioButtonMixer");
		this.radioButtonMixer.Checked = true;
		this.errorProvider.SetError(this.radioButtonMixer, resources.GetString("radioButtonMixer.Error"));
		this.errorProvider.SetIconAlignment(this.radioButtonMixer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonMixer.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.radioButtonMixer, ((int)(resources.GetObject("radioButtonMixer.IconPadding"))));
		this.radioButtonMixer.Name = "radioButtonMixer";
		this.radioButtonMixer.TabStop = true;
		ToolTipHelper.SetToolTip(this.radioButtonMixer, resources.GetString("radioButtonMixer.ToolTip"));
		this.radioButtonMixer.UseVisualStyleBackColor = true;
		// 
		// comboBoxSaveFormat
		// 
		resources.ApplyResources(this.comboBoxSaveFormat, "comboBoxSaveFormat");
		this.comboBoxSaveFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.errorProvider.SetError(this.comboBoxSaveFormat, resources.GetString("comboBoxSaveFormat.Error"));
		this.comboBoxSaveFormat.FormattingEnabled = true;
		this.errorProvider.SetIconAlignment(this.comboBoxSaveFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxSaveFormat.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.comboBoxSaveFormat, ((int)(resources.GetObject("comboBoxSaveFormat.IconPadding"))));
		this.comboBoxSaveFormat.Items.AddRange(new object[] {
		resources.GetString("comboBoxSaveFormat.Items"),
		resources.GetString("comboBoxSaveFormat.Items1"),
		resources.GetString("comboBoxSaveFormat.Items2"),
		resources.GetString("comboBoxSaveFormat.Items3")});
		this.comboBoxSaveFormat.Name = "comboBoxSaveFormat";
		ToolTipHelper.SetToolTip(this.comboBoxSaveFormat, resources.GetString("comboBoxSaveFormat.ToolTip"));
		this.comboBoxSaveFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxSaveFormat_SelectedIndexChanged);
		// 
		// labelSaveFormat
		// 
		resources.ApplyResources(this.labelSaveFormat, "labelSaveFormat");
		this.errorProvider.SetError(this.labelSaveFormat, resources.GetString("labelSaveFormat.Error"));
		this.errorProvider.SetIconAlignment(this.labelSaveFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSaveFormat.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.labelSaveFormat, ((int)(resources.GetObject("labelSaveFormat.IconPadding"))));
		this.labelSaveFormat.Name = "labelSaveFormat";
		ToolTipHelper.SetToolTip(this.labelSaveFormat, resources.GetString("labelSaveFormat.ToolTip"));
		// 
		// radioButtonDevice
		// 
		resources.ApplyResources(this.radioButtonDevice, "radioButtonDevice");
		this.errorProvider.SetError(this.radioButtonDevice, resources.GetString("radioButtonDevice.Error"));
		this.errorProvider.SetIconAlignment(this.radioButtonDevice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDevice.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.radioButtonDevice, ((int)(resources.GetObject("radioButtonDevice.IconPadding"))));
		this.radioButtonDevice.Name = "radioButtonDevice";
		ToolTipHelper.SetToolTip(this.radioButtonDevice, resources.GetString("radioButtonDevice.ToolTip"));
		this.radioButtonDevice.UseVisualStyleBackColor = true;
		this.radioButtonDevice.CheckedChanged += new System.EventHandler(this.radioButtonDevice_CheckedChanged);
		// 
		// panelPlay
		// 
		resources.ApplyResources(this.panelPlay, "panelPlay");
		this.panelPlay.Controls.Add(this.lblPlayTime);
		this.panelPlay.Controls.Add(this.tblPlay);
		this.panelPlay.Controls.Add(this.labelVolume);
		this.panelPlay.Controls.Add(this.tblStop);
		this.panelPlay.Controls.Add(this.volumeSlider);
		this.panelPlay.Controls.Add(this.faderPlay);
		this.errorProvider.SetError(this.panelPlay, resources.GetString("panelPlay.Error"));
		this.errorProvider.SetIconAlignment(this.panelPlay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPlay.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.panelPlay, ((int)(resources.GetObject("panelPlay.IconPadding"))));
		this.panelPlay.InstructionLabel = ResourceKeys.Get(1526890990);
		this.panelPlay.Name = "panelPlay";
		this.panelPlay.TextAlign = AlteTor.TextAlignFormat.CenterTop;
		this.panelPlay.TextBufferValue = 5;
		ToolTipHelper.SetToolTip(this.panelPlay, resources.GetString("panelPlay.ToolTip"));
		// 
		// panelSave
		// 
		resources.ApplyResources(this.panelSave, "panelSave");
		this.panelSave.Controls.Add(this.halTextButtonSavePath);
		this.panelSave.Controls.Add(this.labelSaveTarget);
		this.panelSave.Controls.Add(this.labelFolder);
		this.panelSave.Controls.Add(this.saveTargetComboBox);
		this.panelSave.Controls.Add(this.folderComboBox);
		this.errorProvider.SetError(this.panelSave, resources.GetString("panelSave.Error"));
		this.errorProvider.SetIconAlignment(this.panelSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSave.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.panelSave, ((int)(resources.GetObject("panelSave.IconPadding"))));
		this.panelSave.InstructionLabel = ResourceKeys.Get(1526890990);
		this.panelSave.Name = "panelSave";
		this.panelSave.TextAlign = AlteTor.TextAlignFormat.CenterTop;
		this.panelSave.TextBufferValue = 5;
		ToolTipHelper.SetToolTip(this.panelSave, resources.GetString("panelSave.ToolTip"));
		// 
		// panelStop
		// 
		resources.ApplyResources(this.panelStop, "panelStop");
		this.panelStop.Controls.Add(this.autoStopSizeBox);
		this.panelStop.Controls.Add(this.autoStopTimeCheckBox);
		this.panelStop.Controls.Add(this.autoStopSizeCheckBox);
		this.panelStop.Controls.Add(this.autoStopTimePicker);
		this.errorProvider.SetError(this.panelStop, resources.GetString("panelStop.Error"));
		this.errorProvider.SetIconAlignment(this.panelStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelStop.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.panelStop, ((int)(resources.GetObject("panelStop.IconPadding"))));
		this.panelStop.InstructionLabel = ResourceKeys.Get(1526890990);
		this.panelStop.Name = "panelStop";
		this.panelStop.TextAlign = AlteTor.TextAlignFormat.CenterTop;
		this.panelStop.TextBufferValue = 5;
		ToolTipHelper.SetToolTip(this.panelStop, resources.GetString("panelStop.ToolTip"));
		// 
		// panelMicSetting
		// 
		resources.ApplyResources(this.panelMicSetting, "panelMicSetting");
		this.panelMicSetting.Controls.Add(this.checkBoxWaveform);
		this.panelMicSetting.Controls.Add(this.labelMicLevel);
		this.panelMicSetting.Controls.Add(this.pictureBoxLevel);
		this.panelMicSetting.Controls.Add(this.labelRecordingFormat);
		this.panelMicSetting.Controls.Add(this.pictureBoxWave);
		this.panelMicSetting.Controls.Add(this.comboBoxRecordingDevice);
		this.panelMicSetting.Controls.Add(this.inputLevelSlider);
		this.panelMicSetting.Controls.Add(this.labelMicrophone);
		this.panelMicSetting.Controls.Add(this.labelRecordingDevice);
		this.panelMicSetting.Controls.Add(this.comboBoxRecordingInput);
		this.panelMicSetting.Controls.Add(this.comboBoxRecordingFormat);
		this.errorProvider.SetError(this.panelMicSetting, resources.GetString("panelMicSetting.Error"));
		this.errorProvider.SetIconAlignment(this.panelMicSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelMicSetting.IconAlignment"))));
		this.errorProvider.SetIconPadding(this.panelMicSetting, ((int)(resources.GetObject("panelMicSetting.IconPadding"))));
		this.panelMicSetting.InstructionLabel = ResourceKeys.Get(1526890990);
		this.panelMicSetting.Name = "panelMicSetting";
		this.panelMicSetting.TextAlign = AlteTor.TextAlignFormat.CenterTop;
		this.panelMicSetting.TextBufferValue = 5;
		ToolTipHelper.SetToolTip(this.panelMicSetting, resources.GetString("panelMicSetting.ToolTip"));
		// 
		// tmrMain
		// 
		this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
		// 
		// tmrRecordPlay
		// 
		this.tmrRecordPlay.Enabled = true;
		this.tmrRecordPlay.Interval = 250;
		this.tmrRecordPlay.Tick += new System.EventHandler(this.tmrRecordPlay_Tick);
		// 
		// saveFileDialog
		// 
		resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
		// 
		// RecordForm
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panelMicSetting);
		this.Controls.Add(this.panelStop);
		this.Controls.Add(this.panelSave);
		this.Controls.Add(this.panelPlay);
		this.Controls.Add(this.panelRecord);
		this.ForeColor = System.Drawing.Color.White;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RecordForm";
		this.Opacity = 0.9900000095367432D;
		ToolTipHelper.SetToolTip(this, resources.GetString("$this.ToolTip"));
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordForm_FormClosing);
		this.Load += new System.EventHandler(this.RecordForm_Load);
		this.Controls.SetChildIndex(this.panelRecord, 0);
		this.Controls.SetChildIndex(this.panelPlay, 0);
		this.Controls.SetChildIndex(this.panelSave, 0);
		this.Controls.SetChildIndex(this.panelStop, 0);
		this.Controls.SetChildIndex(this.panelMicSetting, 0);
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxWave)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.autoStopSizeBox)).EndInit();
		this.panelRecord.ResumeLayout(false);
		this.panelRecord.PerformLayout();
		this.panelPlay.ResumeLayout(false);
		this.panelPlay.PerformLayout();
		this.panelSave.ResumeLayout(false);
		this.panelSave.PerformLayout();
		this.panelStop.ResumeLayout(false);
		this.panelStop.PerformLayout();
		this.panelMicSetting.ResumeLayout(false);
		this.panelMicSetting.PerformLayout();
		this.ResumeLayout(false);
	}

	#endregion

	#endregion

	/// <summary>
	/// Matches UpdateSpectrum(int, int), which the recording callback invokes through BeginInvoke
	/// with the left and right peaks.
	/// </summary>
	public delegate void LevelUpdateCallback(int levelLeft, int levelRight);
}
