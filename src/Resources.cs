/// <summary>
/// Texts of the main window.
/// </summary>
internal static class Resources
{
	/// <summary>
	/// The power-timer menu, in the order of Options.TimerPowerAction 1 to 6.
	/// </summary>
	internal static readonly string[] CmsPower = new string[] { "Shut down", "Restart", "Log off", "Stand by", "Hibernate", "Close the player" };
}
