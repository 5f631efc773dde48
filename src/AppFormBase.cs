using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The base of the program's own windows: they reach the main window through it, take the skin's
/// background and carry a close button of their own in their upper right corner.
/// </summary>
public class AppFormBase : Form {

    internal ClickableLabel mh;

    public AppFormBase() {
        this.BackColor = Color.FromArgb(AppContext.Current.Theme.Col0);
        this.mh = new ClickableLabel();
        this.mh.InstructionLabel = "x";
        this.mh.Size = new Size(18, 18);
        this.mh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.mh.Click += new EventHandler(this.OnCloseClicked);
        this.Controls.Add(this.mh);
    }

    internal TornebexMainForm MainWindow {
        get { return AppContext.Current.MainWindow; }
    }

    protected override void OnLoad(EventArgs e) {
        this.mh.Location = new Point(this.ClientSize.Width - this.mh.Width, 0);
        this.mh.BringToFront();
        base.OnLoad(e);
    }

    private void OnCloseClicked(object sender, EventArgs e) {
        this.Close();
    }

}
