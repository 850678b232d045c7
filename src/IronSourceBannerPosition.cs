/// <summary>
/// Numbering starts at 1, so a default 0 matches neither position.
/// </summary>
public enum IronSourceBannerPosition
{
    TOP = 1,
    BOTTOM = 2
}
