using UnityEngine;

/// <summary>
/// Base of the scripts that use the ad and store services; SDKManager calls them back here.
/// </summary>
public class SDKComponent : MonoBehaviour
{
    /// <summary>A rewarded ad was watched to the end.</summary>
    public virtual void OnRewardAdCompleted()
    {
    }

    /// <summary>A store purchase was paid.</summary>
    public virtual void BuySucceeded()
    {
    }
}
