/*
 * Dialog-style form with OK and Cancel buttons, a message label, and a text box that other classes
 * in the assembly can read through the internal inputBox field.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MainForm : Form {

    #region Fields

    private IContainer components;
    
    private Button okButton;
    private Label messageLabel;
    private Button cancelButton;
    internal TextBox inputBox;

    #endregion

    #region Constructors

    public MainForm() {
        InitializeComponent();
    }

    #endregion

    #region Overridden members

    /// <summary>
    /// The component container is released only on explicit disposal; the base Form then cleans up
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

}
