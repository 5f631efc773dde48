using System.Globalization;

/// <summary>
/// Numbers as invariant text, as command lines take them.
/// </summary>
internal static class InvariantText
{
	internal static string Get(int value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}
}
