/*
 * Groups plain value structs holding layout and style settings for labels, buttons, panels,
 * progress bars and panel list items: positions, sizes, font name, size and style, colors kept as
 * int values, and text alignment. The structs carry data only, with no methods.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlteTor
{
    #region Label
    /// <summary>
    /// Being structs, these are copied on assignment, so changing a field of a copy leaves the
    /// original untouched.
    /// </summary>
    public struct LblSettings
    {
        public Point Location;
        public System.Drawing.Size Size;
        public string FontName;
        public float FontSize;
        public FontStyle FontStyle;
        public int ForeColor;
        public int BackColor;
    }
    #endregion

    #region Button
    /// <summary>
    /// Unlike LblSettings, it holds no Size or BackColor field.
    /// </summary>
    public struct BtnSettings
    {
        public Point Location;
        public string FontName;
        public float FontSize;
        public FontStyle FontStyle;
        public int ForeColor;
        public int ForeColorChecked;
        public TextAlignFormat TextAllign;
    }
    #endregion

    #region Panel
    public struct PnlSettings
    {
        public Point Location;
        public Size Size;
        public int BackColor;
    }
    #endregion

    #region Progress Bar
    public struct BarSettings
    {
        public Point Location;
        public bool Circle;
        public bool Horizontal;
        public int ProgressColor;
        public float ProgressWidth;
    }
    #endregion

    #region Panel List Item
    public struct PliSettings
    {
        public int ForeColor;
        public int BackColor;
        public int RectColor;
    }
    #endregion

    #region Panel Label
    public struct PanelSettings
    {
        public string FontName;
        public float FontSize;
        public FontStyle FontStyle;
        public int ForeColor;
        public TextAlignFormat TextAllign;
    }
    #endregion
}
