// The skin's art is not part of this project: LoadSkinImage gives blank placeholders for it.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The program's shared context: one instance, set up by Program.Main before the first window.
/// </summary>
public sealed class AppContext {

    public static AppContext Current { get; set; }

    /// <summary>
    /// MyPacker.ScrambleText takes its second key when this is 1.
    /// </summary>
    public static int CultureId;

    public CultureInfo Culture = CultureInfo.CurrentCulture;
    public CultureInfo RegionalCulture = CultureInfo.CurrentCulture;
    public Theme Theme = new Theme();

    /// <summary>
    /// The main window, which registers itself here when it is created.
    /// </summary>
    internal TornebexMainForm MainWindow;

    public static AppContext GetInstance() {
        return Current;
    }

    /// <summary>
    /// No language file is part of the program, so every text stays as it is.
    /// </summary>
    public string Translate(string text) {
        return text;
    }

    /// <summary>
    /// Hands a document or an address to the system shell; a failure is shown, not thrown.
    /// </summary>
    public void Open(string target) {
        try {
            Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
        } catch (Exception ex) {
            MessageBox.Show(this.MainWindow, ex.Message, this.Translate(ResourceKeys.Get(1526904599)), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// The skin's art is not part of this program: every skin image is a blank placeholder.
    /// </summary>
    public void LoadSkinImage(ref Image image, string name) {
        image = new Bitmap(260, 16);
    }

}

/// <summary>
/// The skin's colours as ARGB values: Col0 background, Col1 and Col2 the level bars and the
/// waveform, Col3 text.
/// </summary>
public sealed class Theme {
    public int Col0 = Color.FromArgb(255, 42, 113, 157).ToArgb();
    public int Col1 = Color.FromArgb(255, 161, 219, 255).ToArgb();
    public int Col2 = Color.White.ToArgb();
    public int Col3 = Color.White.ToArgb();
}
