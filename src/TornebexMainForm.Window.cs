using System;
using System.IO;
using System.Windows.Forms;

public sealed partial class TornebexMainForm
{
	/// <summary>
	/// The folder of the playlists, one subfolder each, ending in a separator.
	/// </summary>
	internal static string PlaylistPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Player", "Playlists") + Path.DirectorySeparatorChar;

	internal AudioEngine Audio;
	internal AlteTor.Options1 Options = new AlteTor.Options1();
	internal FileTypes FileTypes = new FileTypes();
	/// <summary>
	/// The record window, made anew when it was closed.
	/// </summary>
	internal RecordForm Monitor;

	public TornebexMainForm()
	{
		AppContext.Current.MainWindow = this;
		Directory.CreateDirectory(PlaylistPath);
		this.Audio = new AudioEngine();
		this.InitializeComponent();
		this.Monitor = new RecordForm();
	}

	/// <summary>
	/// The engine's playback buffer in ms.
	/// </summary>
	internal int BufferLength
	{
		get { return Un4seen.Bass.Bass.BASS_GetConfig(Un4seen.Bass.BASSConfig.BASS_CONFIG_BUFFER); }
	}

	/// <summary>
	/// Only the recording page (3) of the options is part of this program, so every page opens it.
	/// </summary>
	internal void ShowOptions(int page)
	{
		using (OptionsForm form = new OptionsForm(this.Options))
		{
			form.ShowDialog(this);
		}
	}

	private void OnRecordClicked(object sender, EventArgs e)
	{
		if (this.Monitor.IsDisposed)
		{
			this.Monitor = new RecordForm();
		}
		this.Monitor.Show();
		this.Monitor.Activate();
	}
}
