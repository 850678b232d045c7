/// <summary>
/// Star goal for unlocking level mode and the stars collected so far.
/// </summary>
public static class GameConfiguration
{
    public static int NeedUnlockStar
    {
        get { return 9; }
    }

    /// <summary>
    /// Sum of the saved stars of level1, level2, ... up to the first missing level.
    /// </summary>
    public static int GetNowUnLockStar()
    {
        int sum = 0;
        for (int n = 1; ; n++)
        {
            var level = Main.Sington().GetNowLevelData(n);
            if (level == null)
            {
                return sum;
            }
            sum += level.star;
        }
    }
}
