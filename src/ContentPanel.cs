using System.Windows.Forms;
using AlteTor;

/// <summary>
/// A panel with a caption drawn inside its edge.
/// </summary>
public class ContentPanel : Panel {

    private string instructionLabel = string.Empty;

    public TextAlignFormat TextAlign { get; set; }
    public int TextBufferValue { get; set; }

    public ContentPanel() {
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.BorderStyle = BorderStyle.FixedSingle;
    }

    public string InstructionLabel {
        get { return this.instructionLabel; }
        set { this.instructionLabel = value; this.Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        ClickableLabel.DrawCaption(e.Graphics, this.instructionLabel, this.Font, this.ForeColor, this.ClientRectangle, this.TextAlign, this.TextBufferValue);
    }

}
