/*
 * Drives the power-timer button and its menu on the main window, and the open button's error
 * message, through private fields reached with Ui.Field. The power tests show that the button's
 * lit state, not the stored options, decides what a press does. They also show that opening the
 * menu clears an earlier choice.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    private static ToolStripMenuItem[] Items(TornebexMainForm main)
    {
        // Casts every entry, so the menu must hold only menu items and no separators.
        return Ui.Field<ContextMenuStrip>(main, "powerMenu").Items.Cast<ToolStripMenuItem>().ToArray();
    }

    private static void OpenMenu(TornebexMainForm main)
    {
        ClickableLabel power = Ui.Field<ClickableLabel>(main, "PowerButton");
        // Shows the menu just below the button, as a press would, then pumps so it is open before
        // the items are read.
        power.ContextMenuStrip.Show(power, 0, power.Height);
        Ui.Pump(50);
    }

    [Fact]
    public void ChoosingAPowerActionStoresItLightsTheButtonAndShowsItAsTooltip()
    {
        Ui.Run(main =>
        {
            OpenMenu(main);
            ToolStripMenuItem[] items = Items(main);
            Assert.Equal(Resources.CmsPower.Take(6), items.Select(i => i.Text));
            items[3].PerformClick();
            Ui.Pump(50);
            Assert.True(main.Options.TimerPower);
            // Item index 3 stores action 4: the stored action is one more than the item index, and
            // 0 means none.
            Assert.Equal(4, main.Options.TimerPowerAction);
            Assert.Equal(new[] { false, false, false, true, false, false }, items.Select(i => i.Checked));
            ClickableLabel power = Ui.Field<ClickableLabel>(main, "PowerButton");
            Assert.True(power.Selected());
            Assert.Equal(Resources.CmsPower[3], Ui.Field<ToolTip>(main, "hintTips").GetToolTip(power));
        });
    }

    [Fact]
    public void AnOpeningOrAPressOnTheUnlitButtonClearsTheChoiceAndAPressOnTheLitOneShowsTheMenu()
    {
        Ui.Run(main =>
        {
            ClickableLabel power = Ui.Field<ClickableLabel>(main, "PowerButton");
            OpenMenu(main);
            Items(main)[1].PerformClick();
            // Opening the menu again undoes the choice made by item 1.
            OpenMenu(main);
            Assert.False(main.Options.TimerPower);
            Assert.Equal(0, main.Options.TimerPowerAction);
            Assert.DoesNotContain(Items(main), i => i.Checked);
            Assert.False(power.Selected());
            Items(main)[2].PerformClick();
            power.ContextMenuStrip.Hide();
            // Item 2 has lit the button, so this press shows the menu. That opening clears the
            // choice again, which leaves the plain tooltip and an unlit button.
            Ui.Mouse(power, "OnMouseDown", 1);
            Assert.True(power.ContextMenuStrip.Visible);
            Assert.Equal("Power timer", Ui.Field<ToolTip>(main, "hintTips").GetToolTip(power));
            power.ContextMenuStrip.Hide();
            Assert.False(power.Selected());
            // Setting the options directly does not light the button, so the press below counts as
            // one on the unlit button and only clears them.
            main.Options.TimerPower = true;
            main.Options.TimerPowerAction = 5;
            Ui.Mouse(power, "OnMouseDown", 1);
            Assert.False(power.ContextMenuStrip.Visible);
            Assert.False(main.Options.TimerPower);
            Assert.Equal(0, main.Options.TimerPowerAction);
        });
    }

    [Fact]
    public void OpenShowsWhyTheShellCouldNotOpenItsTarget()
    {
        Ui.Run(main =>
        {
            // Answers the next message box with OK and collects its caption, which must be the
            // text of that key.
            var captions = Ui.Answer(Ui.With(DialogResult.OK));
            Ui.Click(Ui.Field<ClickableLabel>(main, "openButton"));
            Assert.Equal(new[] { ResourceKeys.Get(1526904599) }, captions);
        });
    }
}
