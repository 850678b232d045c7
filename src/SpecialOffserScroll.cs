using UnityEngine;
using GameDataEditor;
using DG.Tweening;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Rotates special offers. Each offer is shown for its showDuration, then a wait period runs before
/// the next one is shown. The showing flag, the deadline and the last offer index are kept in
/// PlayerPrefs.
/// </summary>
public class SpecialOffserScroll : AnalyticsEvent
{
    private const string PreShowOffrerIndexPrefsKey = "PreShowOffsetIndex";

    /// <summary>
    /// Position in specialOfferList of the offer set last, or -1 when nothing has been stored yet.
    /// </summary>
    public static int preShowOffrerIndex
    {
        get { return PlayerPrefs.GetInt(PreShowOffrerIndexPrefsKey, -1); }
        set { PlayerPrefs.SetInt(PreShowOffrerIndexPrefsKey, value); }
    }
    /// <summary>
    /// Static, so it survives scene reloads. Only the first Start in a session begins a fresh
    /// showing period; later ones resume from the stored deadline.
    /// </summary>
    public static bool hasInit;
    public static bool ishowing;
    public float currentTime;
    public float nextTargetTime;

    public float waitTime = 3 * 60;
    public float showTime = 3 * 60;

    public Text waitingTimeRemain;
    public List<Text> showingTimeRemains = new List<Text>();

    public GameObject specialTimerRoot;
    public GameObject specialItemsPanelRoot;

    /// <summary>
    /// Unscaled time keeps the countdown running while Time.timeScale is 0.
    /// </summary>
    public static float NowTime()
    {
        return Time.unscaledTime;
    }

    public UnlockTypePanel unlockPanel;
    public List<GDESpecialOfferData> specialOfferList = new List<GDESpecialOfferData>();
    public float specialOfferPrice = 0.99f;
    public GDESpecialOfferData currentOffsetData;

    #region -------------offer item------------------
    /// <summary>
    /// Returns null when no offer qualifies.
    /// </summary>
    public GDESpecialOfferData GetNextAvailableData()
    {
        return GetNextAvailableData(specialOfferList.GetElementIndex(currentOffsetData));
    }
    public GDESpecialOfferData GetNextAvailableData(int preIndex)
    {
        GDESpecialOfferData nextData = null;
        int nextIndex = 0;
        // Visits every position after preIndex in order, wrapping with modulo, with the offer at
        // preIndex last. So a single open offer is found again, even when it is the current one.
        for (int i = 1; i <= specialOfferList.Count; i++)
        {
            nextIndex = (preIndex+ i) % specialOfferList.Count;
            GDESpecialOfferData nextOffer = specialOfferList[nextIndex];
            // Short-circuits, so an offer whose stored flag is already false is not re-checked
            // here.
            if (nextOffer.available && CheckAvailable(nextOffer))
            {
                nextData = specialOfferList[nextIndex];
                break;
            }
        }
        return nextData;
    }

    /// <summary>
    /// Cash packs always pass. Any other item is replaced by the record looked up by its key, and
    /// the offer fails on the first item Main.CheckUnlockItemsAvailable rejects. The result is also
    /// written to offer.available.
    /// </summary>
    public bool CheckAvailable(GDESpecialOfferData offer)
    {
        bool avaliable = true;

        for (int i = 0; i < offer.items.Count; i++)
        {
            if (offer.items[i].itemType.Key ==  GDEItemTypeDataKeys.CashPack.ToString())
            {
                continue;
            }
            offer.items[i] = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(offer.items[i].Key);
            if (!Main.CheckUnlockItemsAvailable(offer.items[i]))
            {
                avaliable = false;
                break;
            }
        }

        offer.available = avaliable;
        return avaliable;
    }
    #endregion


    #region -------------item layout-------------------
    [System.Serializable]
    public class ItemsLayout
    {
        public GameObject layoutRoot;
        public List<ImageSpriteSizeSetter> iconImages = new List<ImageSpriteSizeSetter>();
        public List<GameObject> itemConnectors = new List<GameObject>();
        public List<Text> itemTexts = new List<Text>();

        public void ToggleLayout(bool flag)
        {
            UnlockTypePanel.ToggleOjectActive(layoutRoot, flag);
        }

        /// <summary>
        /// Icons fill slots in order and unused slots are hidden. Connectors sit between icons, so
        /// 3 icons show 2 connectors. icons.Count must not exceed iconImages.Count.
        /// </summary>
        public void SetIcons(List<Sprite> icons)
        {
            for (int i = 0; i < icons.Count; i++)
            {
                iconImages[i].SetSprite(icons[i]);
            }
            for (int i = 0; i < iconImages.Count; i++)
            {
                UnlockTypePanel.ToggleOjectActive(iconImages[i], i < icons.Count);
            }

            for (int i = 0; i < itemConnectors.Count; i++)
            {
                UnlockTypePanel.ToggleOjectActive(itemConnectors[i], i < icons.Count - 1);
            }
        }

        /// <summary>
        /// texts.Count must not exceed itemTexts.Count. Slots beyond it keep their previous text.
        /// </summary>
        public void SetTexts(List<string> texts)
        {
            for (int i = 0; i < texts.Count; i++)
            {
                itemTexts[i].text = texts[i];
            }
        }
    }

    public List<ItemsLayout> layouts = new List<ItemsLayout>();
    float lowestPrice;
    public Text oldPrice;
    public Text persentPrice;

    /// <summary>
    /// Uses the first layout with exactly as many icon slots as icons. Such a layout must exist,
    /// because it is used without a null check.
    /// </summary>
    public void SetItemLayout(GDESpecialOfferData offer)
    {
        List<Sprite> icons = GetIcons(offer);
        List<string> texts = GetTexts(offer);

        ItemsLayout currentLayout = null;
        int i;
        for ( i = 0; i < layouts.Count; i++)
        {
            if (layouts[i].iconImages.Count == icons.Count)
            {
                currentLayout = layouts[i];
                break;
            }
        }
        for ( i = 0; i < layouts.Count; i++)
        {
            if (currentLayout != layouts[i])
            {
                layouts[i].ToggleLayout(false);
            }
        }
        currentLayout.ToggleLayout(true);
        currentLayout.SetIcons(icons);
        currentLayout.SetTexts(texts);


        // texts has one entry per item, so this sums the USD price of every bundled item.
        float totalPrice=0;
        for (int j = 0; j < texts.Count; j++)
        {
            GDEUnLockItemData itemData;
            GDEDataManager.DataDictionary.TryGetCustom<string, object, GDEUnLockItemData>(offer.items[j].Key,out itemData);
            totalPrice += UnlockTypePanel.GetPriceRemove(itemData.usd);
        }

        // The larger of the summed price and lowestPrice is shown as the old price. Example: items
        // totalling 4.99 at 0.99 give 19.8, truncated to 19, shown as "81% Save".
        if (totalPrice > lowestPrice)
        {
            oldPrice.text = "$" + totalPrice;
            persentPrice.text = "" + (100 - (int)(specialOfferPrice / totalPrice * 100) )+ "% Save";
        }
        else
        {
            oldPrice.text = "$" + lowestPrice;
            persentPrice.text = "" + (100 - (int)(specialOfferPrice / lowestPrice * 100)) + "% Save";
        }
    }
   

    /// <summary>
    /// An icon on the offer's own unlock item replaces the per-item icons, so the one-slot layout
    /// is picked.
    /// </summary>
    public List<Sprite> GetIcons(GDESpecialOfferData offer)
    {
        List<Sprite> icons = new List<Sprite>();
        string key=offer.unLockItem.firstPurchaseIcon;
        if (string.IsNullOrEmpty(key))
        {
            for (int i = 0; i < offer.items.Count; i++)
            {
                icons.Add(UnlockTypePanel.GetIcon(offer.items[i].firstPurchaseIcon));
            }
        }
        else
        {
            icons.Add(UnlockTypePanel.GetIcon(key));
        }
        return icons;
    }

    public List<string> GetTexts(GDESpecialOfferData offer)
    {
        List<string> texts = new List<string>();
        for (int i = 0; i < offer.items.Count;i++)
        {
            texts.Add(offer.items[i].info);
        }
        return texts;
    }
    #endregion
    /// <summary>
    /// The list reloads on every Start. Later Starts restore the stored deadline instead of
    /// starting a new period.
    /// </summary>
    void Start()
    {
        specialOfferList = GDEDataExtensions.GetDataList<GDESpecialOfferData>();
        if (!hasInit)
        {
            hasInit = true;
            currentTime = NowTime();
            currentOffsetData = GetNextAvailableData(preShowOffrerIndex);
            UpdateTimeValue(currentOffsetData);
            ToggleShowingAndWaiting(true);
        }
        else
        {
            // Deadline written by ToggleShowingAndWaiting. The default "0" counts as already
            // passed.
            nextTargetTime = float.Parse(PlayerPrefs.GetString("futureTime_30min", "0"));
            // Searching from one before the stored index finds the stored offer first while it
            // still qualifies.
            currentOffsetData = GetNextAvailableData(preShowOffrerIndex - 1);
            UpdateTimeValue(currentOffsetData);
            // If the deadline has passed, CheckChangeState has already switched state. Otherwise
            // the stored state is redrawn without touching the deadline.
            if (!CheckChangeState())
            {
                ToggleShowingAndWaiting(inShowing, false);
            }
        }
        SetTargetOfferData(currentOffsetData);
    }

    /// <summary>
    /// Runs every frame and refreshes currentTime for Update. When a showing period ends it
    /// advances to the next offer before switching to waiting. When a waiting period ends it
    /// switches to showing.
    /// </summary>
    bool CheckChangeState()
    {
        currentTime = NowTime();
        bool isTimeOut = currentTime > nextTargetTime;
        if (isTimeOut)
        {
            if (inShowing)
            {
                ChangeToNextOfferData();
            }
            ToggleShowingAndWaiting(!inShowing);
        }
        return isTimeOut;
    }

    private float _lastRemainTime;

    void Update()
    {
        CheckChangeState();

        if (inShowing)
        {
            SpecialOfferTime.SetTime(showingTimeRemains, nextTargetTime - currentTime);
        }
        else
        {
            SpecialOfferTime.SetTime(waitingTimeRemain, nextTargetTime - currentTime);
        }

    }

    /// <summary>
    /// Re-checks the offer when the panel opens and moves on if it no longer qualifies.
    /// </summary>
    public void showSpecialOfferItems()
    {
        bool change = !CheckAvailable(currentOffsetData);
        if (change)
        {
            ChangeToNextOfferData();
        }
        // Hides instantly first, so the show tween always starts from hidden.
        specialItemsPanelRoot.GetComponent<UITween>().SetUIHideByName();
        specialItemsPanelRoot.GetComponent<UITween>().ShowAllThisName();
    }

    public void hideSpecialOfferItems()
    {
        hideSpecialOfferItems(false);
    }

    public void hideSpecialOfferItems(bool withoutTween)
    {
        if (withoutTween)
        {
            specialItemsPanelRoot.GetComponent<UITween>().SetUIHideByName();    
        }
        else
        {
            specialItemsPanelRoot.GetComponent<UITween>().HideAllThisName();    
        }
    }

    public void ToggleSpecialOfferTimer(bool flag)
    {
        if (specialTimerRoot.activeSelf != flag)
        {
            specialTimerRoot.SetActive(flag);      
        }

    }

    /// <summary>
    /// Persisted, so the phase survives restarts. 1 means showing.
    /// </summary>
    public bool inShowing
    {
        get { return PlayerPrefs.GetInt("SpecialOfferShowFlag",0) == 1; }
        set { PlayerPrefs.SetInt("SpecialOfferShowFlag",value == false ? 0 : 1); }
    }

    /// <summary>
    /// false marks a purchase. The next offer uses purchaseWaitTime, and the rotation goes straight
    /// to waiting with a fresh deadline.
    /// </summary>
    public void ChangeToNextOfferData(bool normalScrollTime=true)
    {
            SetTargetOfferData(GetNextAvailableData(preShowOffrerIndex), normalScrollTime);
        //---预告下一个
        if (!normalScrollTime)
        {
            ToggleShowingAndWaiting(false);
        }
    }


    public void SetTargetOfferData(GDESpecialOfferData offer,bool normalScrollTime = true)
    {
        unlockPanel.SetUnlockType(offer.unLockItem, OnBuySpecialOfferSuccess);
        SetItemLayout(offer);
        currentOffsetData = offer;
        // Stores the index so the next search, and the next session, continue from this offer.
        preShowOffrerIndex = specialOfferList.GetElementIndex(offer);
        UpdateTimeValue(offer, normalScrollTime);
    }

    public void UpdateTimeValue(GDESpecialOfferData offer, bool normalScrollTime = true)
    {
        showTime = offer.showDuration;
        waitTime = normalScrollTime ? offer.normalWaitTime : offer.purchaseWaitTime;
    }


    /// <summary>
    /// Both branches hide the panel instantly; only the timer differs. Example: currentTime 100
    /// with waitTime 180 gives a deadline of 280.
    /// </summary>
    public void ToggleShowingAndWaiting(bool showing,bool resetNextTarget = true)
    {
        
        inShowing = showing;
        if (showing)
        {
            hideSpecialOfferItems(true);
            ToggleSpecialOfferTimer(true);
        }
        else
        {
            hideSpecialOfferItems(true);
            ToggleSpecialOfferTimer(false);
        }

        if (resetNextTarget)
        {
            nextTargetTime = currentTime + (showing ? showTime : waitTime);
            PlayerPrefs.SetString("futureTime_30min", nextTargetTime.ToString());
        }


    }
    /// <summary>
    /// Grants every bundled item, then skips ahead with the purchase wait time.
    /// </summary>
    public void OnBuySpecialOfferSuccess()
    {
      for (int i = 0; i < currentOffsetData.items.Count; i++)
        {
            RewardItem(this, currentOffsetData.items[i],analyticsKeyWord);
        }
      ChangeToNextOfferData(false);
    }

    /// <summary>
    /// Cash packs add coins. Vehicles unlock the car whose unLockItem key matches, using the live
    /// garage list when one exists. Notifications post for any type unless disabled.
    /// </summary>
    public void RewardItem(Component aSender, GDEUnLockItemData item,string keyword="", bool postNotification = true)
    {
        if (item.itemType.Key == GDEItemTypeDataKeys.CashPack.ToString())
        {
            Main.EarnMoney(item.coin, true);
            LogItemSuccessEvent(keyword + " Coin Package " + item.coin);
        }
        else if (item.itemType.Key == GDEItemTypeDataKeys.Vehicle.ToString())
        {
            List<GDECarData> cars = null;
            if (Garage.garage != null)
            {
                cars = Garage.garage.cars;
            }
            else
            {
                cars = GDEDataExtensions.GetDataList<GDECarData>();
            }
            for (int i = 0; i < cars.Count; i++)
            {
                if (cars[i].unLockItem.Key == item.Key)
                {
                    cars[i].isunlcok = true;
                    Main.SellUnlockItems(item);
                    LogItemSuccessEvent(keyword + " Vehicle Index " + i);
                    break;
                }
            }
        }
        if (postNotification)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
            NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
        }
    }

}
