/// <summary>
/// The file types the player saves.
/// </summary>
internal sealed class FileTypes
{
	/// <summary>
	/// A file dialog filter for a format name, e.g. "WAV (*.wav)|*.wav".
	/// </summary>
	internal string GetFilter(string formatName)
	{
		string extension = formatName.ToLowerInvariant();
		return formatName + " (*." + extension + ")|*." + extension;
	}
}
