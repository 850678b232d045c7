using UnityEngine;

/// <summary>
/// Keeps the chosen game mode across scenes and answers whether free and level mode are unlocked.
/// </summary>
public class ModeInfo : MonoBehaviour
{
    static ModeInfo instance;
    public NowGameMode gameMode = NowGameMode.SandMode;

    public static ModeInfo GetSington()
    {
        if (instance == null)
        {
            instance = new GameObject("ModeInfo").AddComponent<ModeInfo>();
            DontDestroyOnLoad(instance.gameObject);
        }
        return instance;
    }

    // Cover.BuySucceeded writes the same flag after a coin or store purchase.
    public bool GetFreeModeIsUnlock()
    {
        return PlayerPrefs.GetInt("hasunlocked") == 1;
    }

    public bool GetLevelisUnlock()
    {
        return PlayerPrefs.GetInt("levelunlocked") == 1;
    }

    public void UnlockFreeMode()
    {
        PlayerPrefs.SetInt("hasunlocked", 1);
    }

    /// <summary>
    /// Level mode opens once the levels' saved stars reach GameConfiguration.NeedUnlockStar.
    /// </summary>
    public void UnlockLevelMode()
    {
        if (GameConfiguration.GetNowUnLockStar() >= GameConfiguration.NeedUnlockStar)
        {
            PlayerPrefs.SetInt("levelunlocked", 1);
        }
    }
}
