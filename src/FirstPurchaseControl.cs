/*
 * Runs the first-purchase menu and grants what was bought. Start fills the item pages through
 * FirstPurchaseFill, and while the menu is enabled the left and right buttons page through them,
 * each step updating which arrow can be pressed. FistPurchase grants a purchased item by its type:
 * a car is unlocked, a cash pack adds money, and the remove-ads item switches off the ad services;
 * the item's animation plays afterwards. RewardItem grants cash packs and cars without needing the
 * menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class FirstPurchaseControl : MonoBehaviour {
    public SelectType1 selectType1;
    public Button leftButton;
    public Button rightButton;
    public FirstPurchaseFill purchaseFill;

    public string analyticsKeyWord = "first purchase menu";

    void Start()
    {
        purchaseFill.CreateItems();

        FreshButtonState();
    }

    /// <summary>
    /// Listeners are added here and removed in OnDisable, so enabling the menu again does not
    /// attach OnLeft or OnRight twice.
    /// </summary>
    void OnEnable()
    {
        AnalyticsEvent.LogItemShowMenuEvent(analyticsKeyWord);
        leftButton.onClick.AddListener(OnLeft);
        rightButton.onClick.AddListener(OnRight);
    }

    void OnDisable()
    {
        leftButton.onClick.RemoveListener(OnLeft);
        rightButton.onClick.RemoveListener(OnRight);
    }

    public void FistPurchase(FirstPurchaseItem evt)
    {
        AnalyticsEvent.LogItemSuccessEvent(analyticsKeyWord + " -> "
            + evt.item.purchaseId + " promotion: " + evt.sellPromotionInfoItem.purchaseId + " - purchased");
        Debug.Log("has analytics error");

        GameDataEditor.GDEUnLockItemData item = evt.item;
        if (item.itemType.Key == "Vehicle")
        {
            Garage garage = FindObjectOfType<Garage>();
            List<GameDataEditor.GDECarData> cars = null;
            // The scene's Garage list is preferred, so the flag is set on the cars it shows;
            // without a Garage, every car record under the Car schema is loaded instead.
            if (garage != null)
            {
                cars = garage.cars;
            }
            else
            {
                cars = new List<GameDataEditor.GDECarData>();
                var keyList = Main.Sington().GetKeysBySchema("Car");

                for (int i = 0; i < keyList.Count; i++)
                {
                    GameDataEditor.GDECarData data;
                    GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom(keyList[i], out data);
                    cars.Add(data);
                }
            }

            // Only the first car whose unlock item has the purchased item's key is unlocked, and
            // its index is logged; with no match, nothing is unlocked.
            for (int i = 0; i < cars.Count; i++)
            {
                if (cars[i].unLockItem.Key == item.Key)
                {
                    CarReward(cars[i]);
                    Debug.Log("car reward");
                    AnalyticsEvent.LogItemSuccessEvent("First Purchase Vehicle Index " + i);
                    break;
                }
            }
        }
        else if (item.itemType.Key == "CashPack")
        {
            CashReward(item.coin);
            AnalyticsEvent.LogItemSuccessEvent("First Purchase Coin Package " + item.coin);
        }
        else if (item.itemType.Key == "RemoveAd")
        {
            RemoveAdReward();
            AnalyticsEvent.LogItemSuccessEvent("First Purchase RemoveAd " + item.coin);
        }

        // Runs for any item type, including one that none of the branches above handles.
        evt.ShowItemAniamtor();
    }

    public void CashReward(int number)
    {
        Main.EarnMoney(number, false);
    }

    /// <summary>
    /// Turns off interstitial, banner and house ads, refreshes the SDK components and posts
    /// SetButtonState.
    /// </summary>
    public void RemoveAdReward()
    {
        SDKManager.Instance().CloseAdMobeInterstitialAllTheTime();
        SDKManager.Instance().CloseAdMobeBannerAllTheTime();
        SDKManager.Instance().CloseHouseAdAllTheTime();
        SDKManager.Instance().FreashSDKComponents();
        NotificationCenter.DefaultCenter.PostNotification(this, "SetButtonState");
    }

    /// <summary>
    /// Unlocks the matching car in the scene's Garage and posts FreashPage, then also unlocks the
    /// record fetched by key, which posts FreashPage again.
    /// </summary>
    public void CarReward(string carkey)
    {
        Garage garage = FindObjectOfType<Garage>();
        if (garage != null)
        {
            for (int j = 0; j < garage.cars.Count; j++)
            {
                if (garage.cars[j].Key == carkey)
                {
                    garage.cars[j].isunlcok = true;
                    NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
                    break;
                }
            }
        }

        GameDataEditor.GDECarData cardata;
        GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom(carkey, out cardata);

        CarReward(cardata);

    }

    private void CarReward(GameDataEditor.GDECarData cardata)
    {
        cardata.isunlcok = true;
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
    }

    public void OnLeft()
    {
        selectType1.PageStep(-1);
        FreshButtonState();
    }

    public void OnRight()
    {
        selectType1.PageStep(1);
        FreshButtonState();
    }

    /// <summary>
    /// Each arrow is enabled only while selectType1 reports that a step in its direction is
    /// possible.
    /// </summary>
    public void FreshButtonState()
    {
        leftButton.interactable = selectType1.IsPrePageActionAble;
        rightButton.interactable = selectType1.IsNextPageActionAble;
    }

    /// <summary>
    /// Static form that needs no menu or Garage. Cash packs call EarnMoney with true, unlike
    /// CashReward, and cars are unlocked in the full car data list. Type keys are compared with the
    /// GDEItemTypeDataKeys names.
    /// </summary>
    public static void RewardItem(Comparer aSender, GameDataEditor.GDEUnLockItemData item, string keyword = "", bool postNotification = true)
    {
        if (item.itemType.Key == GameDataEditor.GDEItemTypeDataKeys.CashPack.ToString())
            {
                Main.EarnMoney(item.coin, true);

                AnalyticsEvent.LogItemSuccessEvent(keyword + " Coin Package " + item.coin);
            }
            else if (item.itemType.Key == GameDataEditor.GDEItemTypeDataKeys.Vehicle.ToString())
            {
                List<GameDataEditor.GDECarData> cars = GDEDataExtensions.GetDataList<GameDataEditor.GDECarData>();

                for (int i = 0; i < cars.Count; i++)
                {
                    if (cars[i].unLockItem.Key == item.Key)
                    {
                        cars[i].isunlcok = true;

                        Debug.LogError("Unolock car----" + i);
                        AnalyticsEvent.LogItemSuccessEvent(keyword + " Vehicle Index " + i);
                        break;
                    }
                }
            }
    }
}
