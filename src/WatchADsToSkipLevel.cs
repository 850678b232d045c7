using UnityEngine;

/// <summary>
/// Wires a RewardWatchAdButton so a finished ad moves the player to the next level.
/// </summary>
public class WatchADsToSkipLevel : MonoBehaviour
{

    public RewardWatchAdButton watchADToSkipLevel;

    void Start()
    {
        if (watchADToSkipLevel != null)
        {
            watchADToSkipLevel.finishWatchAdAction = () => 
            {
                SuccessSkipLevel();
            };
            watchADToSkipLevel.availableActionButton = (target) =>
            {
                OnClickWatchVideo(target);
            };
        }
    }

    void OnClickWatchVideo(RewardWatchAdButton target)
    {
        SDKManager.Instance().WatchRewardAd(target);
    }

    public void SuccessSkipLevel()
    {
        // With no next level, returns to the Cover scene. Otherwise it unlocks and advances to the
        // next level, then reloads the current scene.
        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)
        {
            Loading.LoadScene("Cover", "Loading");
        }
        else
        {
            Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).isunlock = true;
            Main.Sington().GetUserData().nowlevel += 1;
            // Restores TimeManager.scale to 1 before reloading.
            TimeManager.scale = 1;
            Loading.LoadScene(Application.loadedLevelName, "Loading");
        }
    }
}
