using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlteTor;

/// <summary>
/// The options dialog's recording page: the settings the recording window reads. OK stores them.
/// </summary>
internal sealed class OptionsForm : Form
{
	private static readonly int[] rates = new int[] { 11025, 22050, 32000, 44100, 48000, 96000 };

	private readonly Options1 options;
	internal NumericUpDown qualityBox;
	internal CheckBox resamplingCheckBox;
	internal ComboBox rateComboBox;
	internal CheckBox downMixCheckBox;
	internal CheckBox wma24bitCheckBox;

	public OptionsForm(Options1 options)
	{
		this.options = options;
		Label qualityLabel = new Label();
		qualityLabel.AutoSize = true;
		qualityLabel.Location = new Point(12, 14);
		qualityLabel.Text = "Encoding quality (1-11)";
		this.qualityBox = new NumericUpDown();
		this.qualityBox.Location = new Point(200, 12);
		this.qualityBox.Minimum = 1;
		this.qualityBox.Maximum = 11;
		this.qualityBox.Size = new Size(60, 20);
		this.qualityBox.Value = Math.Max(1, Math.Min(11, options.OptRecQuality));
		this.resamplingCheckBox = this.AddCheckBox("Resample to", 40, options.OptRecResampling);
		this.rateComboBox = new ComboBox();
		this.rateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.rateComboBox.Location = new Point(200, 38);
		this.rateComboBox.Size = new Size(80, 21);
		foreach (int rate in rates)
		{
			this.rateComboBox.Items.Add(rate.ToString(CultureInfo.InvariantCulture));
		}
		this.rateComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(rates, options.OptRecRate));
		this.downMixCheckBox = this.AddCheckBox("Mix down to mono", 66, options.OptRecDownMix);
		this.wma24bitCheckBox = this.AddCheckBox("24 bit Windows Media", 92, options.OptWma24bit);
		Button okButton = new Button();
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(124, 124);
		okButton.Size = new Size(75, 24);
		okButton.Text = "OK";
		okButton.Click += new EventHandler(this.OnOkClicked);
		Button cancelButton = new Button();
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(205, 124);
		cancelButton.Size = new Size(75, 24);
		cancelButton.Text = "Cancel";
		this.Controls.AddRange(new Control[] { qualityLabel, this.qualityBox, this.rateComboBox, okButton, cancelButton });
		this.AcceptButton = okButton;
		this.CancelButton = cancelButton;
		this.ClientSize = new Size(292, 160);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Recording options";
	}

	private CheckBox AddCheckBox(string text, int top, bool value)
	{
		CheckBox box = new CheckBox();
		box.Checked = value;
		box.Location = new Point(12, top);
		box.Size = new Size(180, 20);
		box.Text = text;
		this.Controls.Add(box);
		return box;
	}

	private void OnOkClicked(object sender, EventArgs e)
	{
		this.options.OptRecQuality = (int)this.qualityBox.Value;
		this.options.OptRecResampling = this.resamplingCheckBox.Checked;
		this.options.OptRecRate = rates[this.rateComboBox.SelectedIndex];
		this.options.OptRecDownMix = this.downMixCheckBox.Checked;
		this.options.OptWma24bit = this.wma24bitCheckBox.Checked;
	}
}
