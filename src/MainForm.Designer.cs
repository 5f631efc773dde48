using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm {

    #region Windows Form Designer generated code

    private void InitializeComponent() {
        this.components = new Container();
        this.messageLabel = new Label();
        this.inputBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        this.messageLabel.AutoSize = true;
        this.messageLabel.Location = new Point(12, 12);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Text = "This package is protected. Enter its password:";
        // 
        // inputBox
        // 
        this.inputBox.Location = new Point(12, 36);
        this.inputBox.Name = "inputBox";
        this.inputBox.Size = new Size(276, 20);
        this.inputBox.UseSystemPasswordChar = true;
        // 
        // okButton
        // 
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(132, 68);
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(75, 24);
        this.okButton.Text = "OK";
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(213, 68);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(75, 24);
        this.cancelButton.Text = "Cancel";
        // 
        // MainForm
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(300, 104);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.inputBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Password";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

}
