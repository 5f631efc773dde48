/*
 * Names nine text placements, each pairing a horizontal side (left, center, right) with a vertical
 * one (top, middle, bottom).
 */
namespace AlteTor
{
    #region Button
    public enum TextAlignFormat
    {
        LeftTop,
        LeftMid,
        LeftBot,
        CenterTop,
        CenterMid,
        CenterBot,
        RightTop,
        RightMid,
        RightBot
    }
    #endregion
}
