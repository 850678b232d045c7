// Stand-in for the rewarded-video ad network: no ad is shown; when an ad is "ready", Show counts it and grants the reward at once.
using System;
using UnityEngine;

public static class RewardedAds
{
    public static bool IsReady { get; set; }
    public static int ShownCount;

    static RewardedAds()
    {
        IsReady = true;
        EngineLoop.Resetting += () => { IsReady = true; ShownCount = 0; };
    }

    public static void Show(Action onRewarded)
    {
        if (!IsReady) return;
        ShownCount++;
        Debug.Log("RewardedAds: ad watched, reward granted");
        if (onRewarded != null) onRewarded();
    }
}
