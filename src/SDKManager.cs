using UnityEngine;

/// <summary>
/// Front of the ad network and the store. The "AllTheTime" closes are saved, so once a purchase
/// removed the ads they stay off in later runs too.
/// </summary>
public class SDKManager : MonoBehaviour
{
    const string closeInterstitialKey = "CloseInterstitialAllTheTime";
    const string closeBannerKey = "CloseBannerAllTheTime";
    const string closeHouseAdKey = "CloseHouseAdAllTheTime";

    static SDKManager instance;

    public bool interstitialOn = true;
    public bool bannerOn = true;
    public bool houseAdOn = true;

    public static SDKManager Instance()
    {
        if (instance == null)
        {
            instance = new GameObject("SDKManager").AddComponent<SDKManager>();
            DontDestroyOnLoad(instance.gameObject);
        }
        return instance;
    }

    void Awake()
    {
        FreashSDKComponents();
    }

    public bool IsRewardAdReady()
    {
        return RewardedAds.IsReady;
    }

    public void WatchRewardAd(SDKComponent target)
    {
        RewardedAds.Show(target.OnRewardAdCompleted);
    }

    /// <summary>Buys productKey; sender hears BuySucceeded only when the store answers paid.</summary>
    public void BillItem(SDKComponent sender, string productKey)
    {
        Store.Purchase(productKey, paid =>
        {
            if (paid)
            {
                sender.BuySucceeded();
            }
        });
    }

    public void CloseAdMobeInterstitialAllTheTime()
    {
        PlayerPrefs.SetInt(closeInterstitialKey, 1);
    }

    public void CloseAdMobeBannerAllTheTime()
    {
        PlayerPrefs.SetInt(closeBannerKey, 1);
    }

    public void CloseHouseAdAllTheTime()
    {
        PlayerPrefs.SetInt(closeHouseAdKey, 1);
    }

    /// <summary>Applies the saved closes to the ad states.</summary>
    public void FreashSDKComponents()
    {
        interstitialOn = PlayerPrefs.GetInt(closeInterstitialKey, 0) == 0;
        bannerOn = PlayerPrefs.GetInt(closeBannerKey, 0) == 0;
        houseAdOn = PlayerPrefs.GetInt(closeHouseAdKey, 0) == 0;
        // With every ad closed the remove-ad purchase is no longer for sale.
        if (!interstitialOn && !bannerOn && !houseAdOn)
        {
            PlayerPrefs.SetInt(Main.RemoveAdPrefsKey, 1);
        }
    }
}
