using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks whether an existing file is overwritten: Yes overwrites, No keeps it, Cancel stops.
/// chall applies the answer to every later file.
/// </summary>
internal sealed class OverwriteDialog : Form {

    internal CheckBox chall;
    internal Label lblDest;
    internal Label lblDDim;
    internal Label lblScr;

    public OverwriteDialog() {
        Label question = new Label();
        question.AutoSize = true;
        question.Location = new Point(12, 12);
        question.Text = "This file already exists:";
        this.lblDest = new Label();
        this.lblDest.Location = new Point(12, 32);
        this.lblDest.Size = new Size(376, 32);
        Label existing = new Label();
        existing.AutoSize = true;
        existing.Location = new Point(12, 70);
        existing.Text = "Its size:";
        this.lblDDim = new Label();
        this.lblDDim.Location = new Point(160, 70);
        this.lblDDim.Size = new Size(228, 16);
        Label incoming = new Label();
        incoming.AutoSize = true;
        incoming.Location = new Point(12, 90);
        incoming.Text = "Size of the new file:";
        this.lblScr = new Label();
        this.lblScr.Location = new Point(160, 90);
        this.lblScr.Size = new Size(228, 16);
        this.chall = new CheckBox();
        this.chall.AutoSize = true;
        this.chall.Location = new Point(12, 114);
        this.chall.Text = "Use this answer for all files";
        this.Controls.AddRange(new Control[] { question, this.lblDest, existing, this.lblDDim, incoming, this.lblScr, this.chall,
            this.AddButton("Overwrite", DialogResult.Yes, 150), this.AddButton("Keep", DialogResult.No, 230), this.AddButton("Cancel", DialogResult.Cancel, 310) });
        this.ClientSize = new Size(400, 178);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Overwrite";
    }

    private Button AddButton(string text, DialogResult result, int left) {
        Button button = new Button();
        button.DialogResult = result;
        button.Location = new Point(left, 144);
        button.Size = new Size(75, 24);
        button.Text = text;
        if (result == DialogResult.Cancel) {
            this.CancelButton = button;
        }
        return button;
    }

}
