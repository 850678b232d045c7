using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

public class FirstPurchaseSingleton {
    static FirstPurchaseSingleton _instance;
    public static FirstPurchaseSingleton instance
    {
        get
        {
            if (_instance == null)
                _instance = new FirstPurchaseSingleton();
            return _instance;
        }
    }

    /// <summary>
    /// True while any first purchase offer (non-negative list order) is still open.
    /// </summary>
    public bool CheckButtonState()
    {
        List<string> keys = Main.Sington().GetKeysBySchema("UnLockItem");
        for (int i = 0; i < keys.Count; i++)
        {
            GDEUnLockItemData data = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(keys[i]);
            if (data != null && data.firstPurchaseListOrder >= 0 && CheckOfferOpen(data))
                return true;
        }
        return false;
    }

    /// <summary>
    /// An offer is open while its promotion record is unsold and its item can still be bought.
    /// </summary>
    public bool CheckOfferOpen(GDEUnLockItemData item)
    {
        return !Main.IsSold(item.Key + "_FirstPurchase")
            && Main.CheckUnlockItemsAvailable(item);
    }
}
