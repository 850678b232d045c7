/// <summary>
/// The mode the player picked on the cover: SandMode is the pro (bus mission) mode.
/// </summary>
public enum NowGameMode
{
    SandMode,
    FreeMode,
    LevelMode
}
