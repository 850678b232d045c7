/*
 * Special offer record. LoadFromDict reads the flag and the three timings from the file and loads
 * the bundle items and the selling item from their stored keys, then LoadFromSavedData lays the
 * saved available flag over the file value. Only available has a setter, which saves under key +
 * "_available" when it changes. The items, the selling item and the timings have no setter and are
 * not saved by this class.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A bundle sold for a while at one price: its items, the item that sells the bundle, and
    /// how long it shows and waits. available turns false for good once an item is owned.
    /// </summary>
    [System.Serializable]
    public class GDESpecialOfferData : IGDEData
    {
        [UnityEngine.SerializeField]
        private bool _available;
        [UnityEngine.SerializeField]
        private List<GDEUnLockItemData> _items = new List<GDEUnLockItemData>();
        [UnityEngine.SerializeField]
        private GDEUnLockItemData _unLockItem;
        [UnityEngine.SerializeField]
        private float _showDuration;
        [UnityEngine.SerializeField]
        private float _normalWaitTime;
        [UnityEngine.SerializeField]
        private float _purchaseWaitTime;

        public GDESpecialOfferData()
        {
            _key = string.Empty;
        }

        private static string availableKey = "available";
        private static string itemsKey = "items";
        private static string unLockItemKey = "unLockItem";
        private static string showDurationKey = "showDuration";
        private static string normalWaitTimeKey = "normalWaitTime";
        private static string purchaseWaitTimeKey = "purchaseWaitTime";

        public bool available
        {
            get { return _available; }
            set
            {
                // Assigning the current value saves nothing.
                if (_available != value)
                {
                    _available = value;
                    GDEDataManager.SetBool(_key + "_" + availableKey, _available);
                }
            }
        }

        public List<GDEUnLockItemData> items { get { return _items; } }
        public GDEUnLockItemData unLockItem { get { return _unLockItem; } }
        public float showDuration { get { return _showDuration; } }
        public float normalWaitTime { get { return _normalWaitTime; } }
        public float purchaseWaitTime { get { return _purchaseWaitTime; } }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;

            if (dict == null)
            {
                // Without a dictionary, the references and timings keep their current values.
                LoadFromSavedData(dataKey);
                return;
            }

            dict.TryGetBool(availableKey, out _available);
            // GetRefList drops keys that have no UnLockItem record, so items can be shorter than
            // the stored key list, and a null key list gives an empty list.
            _items = GDEDataExtensions.GetRefList<GDEUnLockItemData>(dict, itemsKey);
            // An empty key gives a null unLockItem, and so does a key with no UnLockItem record.
            _unLockItem = GDEDataExtensions.GetRef<GDEUnLockItemData>(dict, unLockItemKey);
            dict.TryGetFloat(showDurationKey, out _showDuration);
            dict.TryGetFloat(normalWaitTimeKey, out _normalWaitTime);
            dict.TryGetFloat(purchaseWaitTimeKey, out _purchaseWaitTime);

            LoadFromSavedData(dataKey);
        }

        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            // The loaded value is the fallback, so the offer keeps the file's flag until available
            // is first assigned a different value.
            _available = GDEDataManager.GetBool(_key + "_" + availableKey, _available);
        }
    }
}
