using System.Windows.Forms;

/// <summary>
/// Gives the windows' controls their tooltips from one shared ToolTip.
/// </summary>
public static class ToolTipHelper {

    private static readonly ToolTip toolTip = new ToolTip();

    public static void SetToolTip(Control control, string text) {
        if (!string.IsNullOrEmpty(text)) {
            toolTip.SetToolTip(control, text);
        }
    }

}
