/*
 * Holds one unlock item's data, which is read-only once loaded. LoadFromDict copies each field
 * from the game data dictionary under the matching static key, then ends in LoadFromSavedData,
 * which only stores the key because no property writes anything back.
 * Main.CheckUnlockItemsAvailable reads itemType's key and this item's Key, and
 * Main.SellUnlockItems marks the item sold under "<Key>_sold".
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// Something the player can get (a car, a coin pack, no ads), how it is unlocked and its
    /// place in the first purchase and outlet lists (a negative order leaves it out).
    /// </summary>
    [System.Serializable]
    public class GDEUnLockItemData : IGDEData
    {
        /// <summary>
        /// Private but serialized, so Unity keeps the values. With getters only, LoadFromDict is
        /// the sole writer.
        /// </summary>
        [UnityEngine.SerializeField]
        private GDEUnlockTypeData _unlockType;
        [UnityEngine.SerializeField]
        private GDEItemTypeData _itemType;
        [UnityEngine.SerializeField]
        private string _purchaseId;
        [UnityEngine.SerializeField]
        private int _coin;
        [UnityEngine.SerializeField]
        private int _firstPurchaseListOrder;
        [UnityEngine.SerializeField]
        private int _outletsPurchaseListOrder;
        [UnityEngine.SerializeField]
        private string _firstPurchaseIcon;
        [UnityEngine.SerializeField]
        private string _info;
        [UnityEngine.SerializeField]
        private string _usd;

        public GDEUnLockItemData()
        {
            _key = string.Empty;
        }

        /// <summary>
        /// Each string must match the field's name in the data file, or that field loads as
        /// whatever the reader gives back for a missing entry.
        /// </summary>
        private static string unlockTypeKey = "unlockType";
        private static string itemTypeKey = "itemType";
        private static string purchaseIdKey = "purchaseId";
        private static string coinKey = "coin";
        private static string firstPurchaseListOrderKey = "firstPurchaseListOrder";
        private static string outletsPurchaseListOrderKey = "outletsPurchaseListOrder";
        private static string firstPurchaseIconKey = "firstPurchaseIcon";
        private static string infoKey = "info";
        private static string usdKey = "usd";

        public GDEUnlockTypeData unlockType { get { return _unlockType; } }
        public GDEItemTypeData itemType { get { return _itemType; } }
        public string purchaseId { get { return _purchaseId; } }
        public int coin { get { return _coin; } }
        public int firstPurchaseListOrder { get { return _firstPurchaseListOrder; } }
        public int outletsPurchaseListOrder { get { return _outletsPurchaseListOrder; } }
        public string firstPurchaseIcon { get { return _firstPurchaseIcon; } }
        public string info { get { return _info; } }
        public string usd { get { return _usd; } }

        /// <summary>
        /// The key is set first so the null path still names the object; with a null dict the
        /// fields keep their current values.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;

            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            _unlockType = GDEDataExtensions.GetRef<GDEUnlockTypeData>(dict, unlockTypeKey);
            // Main compares itemType.Key with the type names. A null itemType falls through to
            // "available" unless the item is sold.
            _itemType = GDEDataExtensions.GetRef<GDEItemTypeData>(dict, itemTypeKey);
            // Out parameters are always assigned, so each of these fields is overwritten by this
            // load even when its key is absent.
            dict.TryGetString(purchaseIdKey, out _purchaseId);
            dict.TryGetInt(coinKey, out _coin);
            dict.TryGetInt(firstPurchaseListOrderKey, out _firstPurchaseListOrder);
            dict.TryGetInt(outletsPurchaseListOrderKey, out _outletsPurchaseListOrder);
            dict.TryGetString(firstPurchaseIconKey, out _firstPurchaseIcon);
            dict.TryGetString(infoKey, out _info);
            dict.TryGetString(usdKey, out _usd);

            // Called last, matching the null path; here it only sets _key again.
            LoadFromSavedData(dataKey);
        }

        // Nothing here is written by the game, so there is no saved value to read.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }
    }
}
