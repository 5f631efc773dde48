/*
 * Drives a drop-down menu of six power actions attached to a power button and stores the choice in
 * Options. Choosing an item checks only that item, saves its position 1 to 6 as TimerPowerAction
 * with TimerPower on, shows the item's text as the button tooltip and marks the button selected.
 * Opening the menu relabels and unchecks every item and clears the button's selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class TornebexMainForm : Form
{
	private void OnPowerActionClicked(object sender, EventArgs e)
	{
		// Each item is checked only if it is the sender, so at most one stays checked; a sender
		// outside the six leaves all unchecked and the action falls to 0.
		this.TimerPowerItem1.Checked = (sender == this.TimerPowerItem1);
		this.TimerPowerItem2.Checked = (sender == this.TimerPowerItem2);
		this.TimerPowerItem3.Checked = (sender == this.TimerPowerItem3);
		this.TimerPowerItem4.Checked = (sender == this.TimerPowerItem4);
		this.TimerPowerItem5.Checked = (sender == this.TimerPowerItem5);
		this.TimerPowerItem6.Checked = (sender == this.TimerPowerItem6);
		this.hintTips.SetToolTip(this.PowerButton, (sender as ToolStripMenuItem).Text);
		this.Options.TimerPower = true;
		// For example, a click on TimerPowerItem3 sets the action to 3.
		if (this.TimerPowerItem1.Checked)
		{
			this.Options.TimerPowerAction = 1;
		}
		else if (this.TimerPowerItem2.Checked)
		{
			this.Options.TimerPowerAction = 2;
		}
		else if (this.TimerPowerItem3.Checked)
		{
			this.Options.TimerPowerAction = 3;
		}
		else if (this.TimerPowerItem4.Checked)
		{
			this.Options.TimerPowerAction = 4;
		}
		else if (this.TimerPowerItem5.Checked)
		{
			this.Options.TimerPowerAction = 5;
		}
		else if (this.TimerPowerItem6.Checked)
		{
			this.Options.TimerPowerAction = 6;
		}
		else
		{
			this.Options.TimerPowerAction = 0;
		}
		this.PowerButton.Selected(true);
	}

	private void OnMenuOpening(object sender, CancelEventArgs e)
	{
		// Labels are read again at every opening, so CmsPower needs at least six entries.
		this.TimerPowerItem1.Text = Resources.CmsPower[0];
		this.TimerPowerItem2.Text = Resources.CmsPower[1];
		this.TimerPowerItem3.Text = Resources.CmsPower[2];
		this.TimerPowerItem4.Text = Resources.CmsPower[3];
		this.TimerPowerItem5.Text = Resources.CmsPower[4];
		this.TimerPowerItem6.Text = Resources.CmsPower[5];
		this.TimerPowerItem1.Checked = false;
		this.TimerPowerItem2.Checked = false;
		this.TimerPowerItem3.Checked = false;
		this.TimerPowerItem4.Checked = false;
		this.TimerPowerItem5.Checked = false;
		this.TimerPowerItem6.Checked = false;
		this.PowerButton.Selected(false);
		// A null sender resets the checks and selection but keeps the stored action and flag.
		if (sender != null)
		{
			this.Options.TimerPowerAction = 0;
			this.Options.TimerPower = false;
		}
	}

	private void OnPowerButtonMouseDown(object sender, MouseEventArgs e)
	{
		this.hintTips.SetToolTip(this.PowerButton, this.defaultTooltip);
		// A button that reports itself unselected clears the options and shows no menu.
		if (!this.PowerButton.Selected())
		{
			this.Options.TimerPower = false;
			this.Options.TimerPowerAction = 0;
			return;
		}
		if (e.Button != MouseButtons.Right)
		{
			if (this.PowerButton.ContextMenuStrip.Visible)
			{
				this.PowerButton.ContextMenuStrip.BringToFront();
				return;
			}
			this.PowerButton.ContextMenuStrip.Show(this.PowerButton, new Point(0, this.PowerButton.Height));
			// A menu that reads as placed at 0,0 is hidden and shown again at the same point.
			if (this.PowerButton.ContextMenuStrip.Top == 0 && this.PowerButton.ContextMenuStrip.Left == 0)
			{
				this.PowerButton.ContextMenuStrip.Hide();
				this.PowerButton.ContextMenuStrip.Show(this.PowerButton, new Point(0, this.PowerButton.Height));
			}
		}
	}

	private void OnOpenClicked(object sender, EventArgs e)
	{
		AppContext.Current.Open(ResourceKeys.Get(1526900098));
	}

	protected override void Dispose(bool disposing)
	{
		// A null components also skips disposing Monitor and timerService.
		if (disposing && this.components != null)
		{
			this.Monitor.Dispose();
			this.timerService.Dispose();
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
