/*
 * A fuel refill popup with three routes. A reward ad adds watchAdAwardPesent, and in-game money
 * adds moneyAwardPesent; both go through OilAdder.WatchADsdPlayerLife. A real-money purchase of
 * oilKey sets forever-oil and the realMoneyBuy_Oil flag, stores a time 24 hours ahead, and adds
 * MaxOil. In the "ingame" scene, the user car's rigidbody is stopped and made kinematic while the
 * popup is open. OnClose releases it, sets postOnBuyOil, posts "SetOilDestroy" and destroys the
 * popup. Masks are set by CheckBuyState, which runs again on every "CheckBuyState" notification.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using DarkTonic.MasterAudio;
using milaTor.Widget;
public class OilAddCanvas : SDKComponent
{
   

    
    public RewardWatchAdButton WatchReward;
    public GameObject watchADsMask;
    public GameObject buyButtonMask;
    public GameObject buyButton;
    public GameObject waitBuyButton;
    public Text remainTime_24Hour;
    public Text remainTime_OneLife;
    public Text watchAdAwardPesentText;

    public GameObject garageButton;

    /// <summary>
    /// This amount is passed to WatchADsdPlayerLife after a finished ad, and StartFreshData
    /// displays it with a "%" suffix.
    /// </summary>
    public float watchAdAwardPesent=50f;
    public int moneyCount=6000;


    public Text realMoneyText;
    public string oilPrice = "$1.99";
    /// <summary>
    /// BillItem is keyed by oilKey. oilPrice is only shown in realMoneyText.
    /// </summary>
    public string oilKey = "OilKey_2.99";

    public float moneyAwardPesent=50;
    public GameObject coinBuyMask;
    public GameObject GargeButton1;
    // Use this for initialization
    void Start()
    {
        // Hooks up the ad button: a finished ad calls SuccessWatchADs, and pressing the button
        // calls OnClickWatchVideo.
        if (WatchReward != null)
        {
            WatchReward.finishWatchAdAction = this.SuccessWatchADs;
            WatchReward.availableActionButton = this.OnClickWatchVideo;
        }



        if (Application.loadedLevelName == "ingame")
        {
            GargeButton1.SetActive(true);
            // Zeroing the velocity and making the body kinematic holds the car still behind the
            // popup. OnClose reverses both.
            if (CarParkGameRule.single.userCar != null)
            {
                CarParkGameRule.single.userCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
                CarParkGameRule.single.userCar.GetComponent<Rigidbody>().isKinematic = true;
            }
        }
        else
        {
            GargeButton1.SetActive(false);
        }
        // Sets the masks once now, then again on each "CheckBuyState" notification, such as those
        // LifeSlider.AddLife posts.
        CheckBuyState();
        NotificationCenter.DefaultCenter.AddObserver(this, "CheckBuyState");
        StartFreshData();
    }
    public void StartFreshData()
    {
        if (watchAdAwardPesentText != null)
        {
            watchAdAwardPesentText.text = watchAdAwardPesent.ToString()+"%";
        }
        realMoneyText.text = oilPrice;
    }
    /// <summary>
    /// In a scene whose name contains "ingame", this also plays the Shopmove tween. Either way the
    /// popup then closes.
    /// </summary>
    void GoShop()
    {
        if (Application.loadedLevelName.Contains("ingame"))
        {
            WidgetManager.Instance.Push(WidgetName.ShopPanle,true,true,false,false);
            UITween.ShowTween("Shopmove");
        }
        else
        {
            WidgetManager.Instance.Push(WidgetName.ShopPanle,true,true,false,false);
        }
        OnClose();
    }

    /// <summary>
    /// There are three states. After a real-money purchase, the wait button shows and only the ad
    /// option is masked, with coinBuyMask left as it was. A full tank masks every option. Otherwise
    /// every option is open.
    /// </summary>
    public void CheckBuyState()
    {

        if (PlayerPrefs.GetInt(OilAdder.GetSington().realMoneyBuy_Oil) == 1)
        {
            waitBuyButton.SetActive(true);
            watchADsMask.SetActive(true);
            buyButtonMask.SetActive(false);


        }
        else
        if (OilAdder.GetSington().OilIsFull())
        {
            waitBuyButton.SetActive(false);
            watchADsMask.SetActive(true);
            buyButtonMask.SetActive(true);
            coinBuyMask.SetActive(true);
           
        }
        else
        {
            waitBuyButton.SetActive(false);
            watchADsMask.SetActive(false);
            buyButtonMask.SetActive(false);
            coinBuyMask.SetActive(false);
        }

    }
    public void Update()
    {
        FreshTime();
    }
    public void FreshTime()
    {




        // A full tank shows 0 on the refill timer. The 24-hour timer is refreshed every frame
        // regardless.
        if (!OilAdder.GetSington().OilIsFull())
        {
            OilAdder.GetSington().SetTime(remainTime_OneLife, OilAdder.GetSington().remainAddoilTime);
        }
        else
        {
            OilAdder.GetSington().SetTime(remainTime_OneLife, 0);
        }
        OilAdder.GetSington().SetTime(remainTime_24Hour, OilAdder.GetSington().RemainTime_24Hour);
    }
    public void OnRealMoneyBuy()
    {
        SDKManager.Instance().BillItem(this, oilKey);
        AnalyticsEvent.LogItemClickEvent("add oil", "ByDollar");
    }

    public static bool isForEverOil()
    {
        return PlayerPrefs.GetInt("isForEverOil", 0) == 1 ? true : false;
    }
    public override void BuySucceeded()
    {
        MasterAudio.PlaySound("Buy");
        PlayerPrefs.SetInt("isForEverOil",1);
        PlayerPrefs.SetInt(OilAdder.GetSington().realMoneyBuy_Oil, 1);
        // The stored value counts seconds from the day-of-year number plus one day. Example: day
        // 10 at 06:00 gives 10*86400 + 21600 + 86400 = 972000, saved as a string.
        PlayerPrefs.SetString(OilAdder.GetSington().futureTime_24Hour_Oil, ((DateTime.Now.DayOfYear) * 24 * 3600 + DateTime.Now.TimeOfDay.TotalSeconds + (3600 * 24d)).ToString());
        // A real-money purchase adds MaxOil, where the ad and coin routes add their fixed award
        // amounts.
        OilAdder.GetSington().WatchADsdPlayerLife(Main.Sington().GetUserData().MaxOil);
        if(CarParkGameRule.single)
        {
            CarParkGameRule.single.userCar.canControl = true;
        }
        OnClose();
        AnalyticsEvent.LogItemSuccessEvent("add oil", "ByDollar");
    }
    void SuccessWatchADs()
    {
        MasterAudio.PlaySound("Buy");
        OilAdder.GetSington().WatchADsdPlayerLife(watchAdAwardPesent);
        if (CarParkGameRule.single)
        {
            CarParkGameRule.single.userCar.canControl = true;
        }
        OnClose();
        AnalyticsEvent.LogItemSuccessEvent("add oil", "ByWatch Ad");
    }
    /// <summary>
    /// Example: money 7000 drops to 1000 and moneyAwardPesent is added. With less than moneyCount,
    /// the info window opens and is given "GoShop".
    /// </summary>
    public void moneyBuyOil()
    {
        if (Main.Sington().GetUserData().money >= moneyCount)
        {
            MasterAudio.PlaySound("Buy");
            Main.Sington().GetUserData().money -= moneyCount;
            OilAdder.GetSington().WatchADsdPlayerLife(moneyAwardPesent);
            if (CarParkGameRule.single)
            {
                CarParkGameRule.single.userCar.canControl = true;
            }
            OnClose();
        }
        else
        {

            InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you want to buy some?","GoShop");
        }
    }
    void OnClickWatchVideo(RewardWatchAdButton target){
        SDKManager.Instance().WatchRewardAd(target);
        AnalyticsEvent.LogItemClickEvent("add oil", "ByWatch Ad");
    }
    /// <summary>
    /// postOnBuyOil is set and "SetOilDestroy" is posted before Destroy, so OiShowlPanel resumes
    /// burning and warnings. In game, the car is also made non-kinematic.
    /// </summary>
    public void OnClose()
    {
        OilAdder.GetSington().postOnBuyOil = true;
        NotificationCenter.DefaultCenter.PostNotification(this, "SetOilDestroy");
        if (Application.loadedLevelName == "ingame"&&CarParkGameRule.single.userCar!=null)
        {
            CarParkGameRule.single.userCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
            CarParkGameRule.single.userCar.GetComponent<Rigidbody>().isKinematic = false;
        }
        Destroy(gameObject);
    }
    /// <summary>
    /// Leaves for the garage scene and sets postOnBuyOil as OnClose does. It neither posts
    /// "SetOilDestroy" nor restores the rigidbody.
    /// </summary>
    public void OnGarage()
    {
        OilAdder.GetSington().postOnBuyOil = true;
        Loading.LoadScene("Garage", "Loading");
    }
}
