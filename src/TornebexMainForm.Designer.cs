using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class TornebexMainForm
{
	private IContainer components;
	private ToolTip hintTips;
	private string defaultTooltip;
	private ClickableLabel PowerButton;
	private ContextMenuStrip powerMenu;
	private ToolStripMenuItem TimerPowerItem1;
	private ToolStripMenuItem TimerPowerItem2;
	private ToolStripMenuItem TimerPowerItem3;
	private ToolStripMenuItem TimerPowerItem4;
	private ToolStripMenuItem TimerPowerItem5;
	private ToolStripMenuItem TimerPowerItem6;
	private ClickableLabel openButton;
	private ClickableLabel recordButton;
	private Timer timerService;

	private void InitializeComponent()
	{
		this.components = new Container();
		this.hintTips = new ToolTip(this.components);
		this.PowerButton = new ClickableLabel();
		this.powerMenu = new ContextMenuStrip(this.components);
		this.TimerPowerItem1 = new ToolStripMenuItem();
		this.TimerPowerItem2 = new ToolStripMenuItem();
		this.TimerPowerItem3 = new ToolStripMenuItem();
		this.TimerPowerItem4 = new ToolStripMenuItem();
		this.TimerPowerItem5 = new ToolStripMenuItem();
		this.TimerPowerItem6 = new ToolStripMenuItem();
		this.openButton = new ClickableLabel();
		this.recordButton = new ClickableLabel();
		this.timerService = new Timer(this.components);
		this.powerMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// powerMenu
		// 
		this.powerMenu.Items.AddRange(new ToolStripItem[] {
			this.TimerPowerItem1,
			this.TimerPowerItem2,
			this.TimerPowerItem3,
			this.TimerPowerItem4,
			this.TimerPowerItem5,
			this.TimerPowerItem6});
		this.powerMenu.Name = "powerMenu";
		this.powerMenu.Opening += new CancelEventHandler(this.OnMenuOpening);
		this.TimerPowerItem1.Name = "TimerPowerItem1";
		this.TimerPowerItem1.Click += new EventHandler(this.OnPowerActionClicked);
		this.TimerPowerItem2.Name = "TimerPowerItem2";
		this.TimerPowerItem2.Click += new EventHandler(this.OnPowerActionClicked);
		this.TimerPowerItem3.Name = "TimerPowerItem3";
		this.TimerPowerItem3.Click += new EventHandler(this.OnPowerActionClicked);
		this.TimerPowerItem4.Name = "TimerPowerItem4";
		this.TimerPowerItem4.Click += new EventHandler(this.OnPowerActionClicked);
		this.TimerPowerItem5.Name = "TimerPowerItem5";
		this.TimerPowerItem5.Click += new EventHandler(this.OnPowerActionClicked);
		this.TimerPowerItem6.Name = "TimerPowerItem6";
		this.TimerPowerItem6.Click += new EventHandler(this.OnPowerActionClicked);
		// 
		// openButton
		// 
		this.openButton.InstructionLabel = "Open";
		this.openButton.Location = new Point(8, 8);
		this.openButton.Name = "openButton";
		this.openButton.Size = new Size(70, 28);
		this.openButton.DrawBorder = true;
		this.openButton.BorderColor = Color.Gray;
		this.openButton.Click += new EventHandler(this.OnOpenClicked);
		// 
		// recordButton
		// 
		this.recordButton.InstructionLabel = "Record";
		this.recordButton.Location = new Point(86, 8);
		this.recordButton.Name = "recordButton";
		this.recordButton.Size = new Size(70, 28);
		this.recordButton.DrawBorder = true;
		this.recordButton.BorderColor = Color.Gray;
		this.recordButton.Click += new EventHandler(this.OnRecordClicked);
		// 
		// PowerButton
		// 
		this.PowerButton.ContextMenuStrip = this.powerMenu;
		this.PowerButton.InstructionLabel = "Power";
		this.PowerButton.Location = new Point(164, 8);
		this.PowerButton.Name = "PowerButton";
		this.PowerButton.Size = new Size(70, 28);
		this.PowerButton.DrawBorder = true;
		this.PowerButton.BorderColor = Color.Gray;
		this.PowerButton.MouseDown += new MouseEventHandler(this.OnPowerButtonMouseDown);
		this.defaultTooltip = "Power timer";
		this.hintTips.SetToolTip(this.PowerButton, this.defaultTooltip);
		// 
		// TornebexMainForm
		// 
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(242, 44);
		this.Controls.Add(this.openButton);
		this.Controls.Add(this.recordButton);
		this.Controls.Add(this.PowerButton);
		this.MaximizeBox = false;
		this.Name = "TornebexMainForm";
		this.Text = "Player";
		this.powerMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
