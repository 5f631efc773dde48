using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a name, listing the names that exist already; picking one puts it in NameBox.
/// Confirmed tells whether it was closed with OK and a name.
/// </summary>
internal sealed class FolderPickerDialog : Form
{
	/// <summary>
	/// The list's one column; Header is its caption.
	/// </summary>
	internal sealed class Column
	{
		private readonly ColumnHeader header;

		internal Column(ColumnHeader header)
		{
			this.header = header;
		}

		internal string Header
		{
			get { return this.header.Text; }
			set { this.header.Text = value; }
		}
	}

	private ListView list;
	internal TextBox NameBox;
	internal Column ListColumn;
	internal bool Confirmed;

	public FolderPickerDialog()
	{
		ColumnHeader header = new ColumnHeader();
		header.Width = 250;
		this.ListColumn = new Column(header);
		this.list = new ListView();
		this.list.Columns.Add(header);
		this.list.FullRowSelect = true;
		this.list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.list.Location = new Point(12, 12);
		this.list.MultiSelect = false;
		this.list.Size = new Size(276, 160);
		this.list.View = View.Details;
		this.list.SelectedIndexChanged += new EventHandler(this.OnItemSelected);
		this.NameBox = new TextBox();
		this.NameBox.Location = new Point(12, 180);
		this.NameBox.Size = new Size(276, 20);
		Button okButton = new Button();
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(132, 210);
		okButton.Size = new Size(75, 24);
		okButton.Text = "OK";
		Button cancelButton = new Button();
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(213, 210);
		cancelButton.Size = new Size(75, 24);
		cancelButton.Text = "Cancel";
		this.Controls.AddRange(new Control[] { this.list, this.NameBox, okButton, cancelButton });
		this.AcceptButton = okButton;
		this.CancelButton = cancelButton;
		this.ClientSize = new Size(300, 246);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
	}

	internal void SetItems(string[] items)
	{
		this.list.Items.Clear();
		foreach (string item in items)
		{
			this.list.Items.Add(item);
		}
	}

	private void OnItemSelected(object sender, EventArgs e)
	{
		if (this.list.SelectedItems.Count > 0)
		{
			this.NameBox.Text = this.list.SelectedItems[0].Text;
		}
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		this.Confirmed = this.DialogResult == DialogResult.OK && this.NameBox.Text.Trim().Length > 0;
		base.OnFormClosing(e);
	}
}
