using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// Keeps the game data: loads the data file once and hands out the player's record, the levels
/// and what the shops may still sell.
/// </summary>
public class Main : MonoBehaviour
{
    public const string DataFileName = "gde_data";
    // Set to 1 once the ads are removed for good.
    public const string RemoveAdPrefsKey = "RemoveAd";
    // "<unlock item key>_sold" is 1 once the item is sold.
    public const string SoldSuffix = "_sold";

    static Main instance;
    // One record for the whole game, so every change to money or level lands in the same object.
    GDEUserDataData userData;

    public static Main Sington()
    {
        if (instance == null)
        {
            GDEDataManager.Init(DataFileName);
            instance = new GameObject("Main").AddComponent<Main>();
            DontDestroyOnLoad(instance.gameObject);
            // Lives refill from the start, and the "playerLife" pref the lives row reads is kept.
            PPAdder.GetSington();
        }
        return instance;
    }

    public GDEUserDataData GetUserData()
    {
        if (userData == null)
        {
            userData = GDEDataExtensions.TryGetCustom<GDEUserDataData>(GDEItemKeys.UserData_UserData);
        }
        return userData;
    }

    /// <summary>
    /// Record "level" + level, or null past the last level.
    /// </summary>
    public GDELevelDataData GetNowLevelData(int level)
    {
        return GDEDataExtensions.TryGetCustom<GDELevelDataData>("level" + level);
    }

    public List<string> GetKeysBySchema(string schema)
    {
        GDEDataManager.Init(DataFileName);
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(schema, out keys);
        return keys ?? new List<string>();
    }

    /// <summary>
    /// Adds money to the player; saveNow writes the prefs out at once (paid rewards).
    /// </summary>
    public static void EarnMoney(int amount, bool saveNow)
    {
        Sington().GetUserData().money += amount;
        if (saveNow)
        {
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// An item is for sale while what it gives is not owned yet: a locked car, ads not removed.
    /// Coin packs can always be bought again.
    /// </summary>
    public static bool CheckUnlockItemsAvailable(GDEUnLockItemData item)
    {
        if (item == null)
            return false;
        string type = item.itemType != null ? item.itemType.Key : string.Empty;
        if (type == GDEItemTypeDataKeys.CashPack.ToString())
            return true;
        if (IsSold(item.Key))
            return false;
        if (type == GDEItemTypeDataKeys.RemoveAd.ToString())
            return PlayerPrefs.GetInt(RemoveAdPrefsKey, 0) == 0;
        if (type == GDEItemTypeDataKeys.Vehicle.ToString())
        {
            List<GDECarData> cars = GDEDataExtensions.GetDataList<GDECarData>();
            for (int i = 0; i < cars.Count; i++)
            {
                if (cars[i].unLockItem != null && cars[i].unLockItem.Key == item.Key)
                    return !cars[i].isunlcok;
            }
            return false;
        }
        return true;
    }

    public static bool IsSold(string key)
    {
        return PlayerPrefs.GetInt(key + SoldSuffix, 0) == 1;
    }

    public static void SellUnlockItems(GDEUnLockItemData item)
    {
        if (item != null)
        {
            PlayerPrefs.SetInt(item.Key + SoldSuffix, 1);
        }
    }
}
