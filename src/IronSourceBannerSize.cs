using System;

public enum IronSourceBannerSize
{
    BANNER = 1,
    LARGE_BANNER = 2,
    RECTANGLE_BANNER = 3,

    /// <summary>
    /// Keeps its number 4 so later values stay stable. With false, using it only warns.
    /// </summary>
    [Obsolete("TAKEN_CARE_BY_THE_SDK, use SMART_BANNER instead.", false)]
    TABLET_BANNER = 4,

    SMART_BANNER = 5
}
