using UnityEngine;

/// <summary>
/// The prompt for a locked paint, tyre or skin: buy it for its price, or watch a rewarded ad to
/// have it free. Both buttons call back a method of the target by name.
/// </summary>
public class WatchAdToUnlockItem : SDKComponent
{
    // Only one prompt is open at a time.
    private static WatchAdToUnlockItem current;

    public GameObject target;
    public string message;
    public string price;
    // Method of the target called by the buy button.
    public string buyMethod;
    // Method of the target called once the ad has been watched.
    public string adMethod;

    public static void AddInfo(GameObject target, string message, string price, string buyMethod, string adMethod)
    {
        CloseInfo();
        current = new GameObject("WatchAdToUnlockItem").AddComponent<WatchAdToUnlockItem>();
        current.target = target;
        current.message = message;
        current.price = price;
        current.buyMethod = buyMethod;
        current.adMethod = adMethod;
    }

    public static void CloseInfo()
    {
        if (current != null) Destroy(current.gameObject);
        current = null;
    }

    // Buy button; the target checks and takes the money.
    public void Yes()
    {
        CloseInfo();
        if (target != null) target.SendMessage(buyMethod);
    }

    // Ad button; the item is given in OnRewardAdCompleted.
    public void WatchAd()
    {
        if (SDKManager.Instance().IsRewardAdReady()) SDKManager.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        CloseInfo();
        if (target != null) target.SendMessage(adMethod);
    }

    public void No()
    {
        CloseInfo();
    }
}
