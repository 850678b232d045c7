/*
 * Maps one Car record onto typed fields. LoadFromDict reads the static values and loads the unlock
 * item and the wheel, paint and skin lists from the keys they store. LoadFromSavedData then lays
 * any saved isunlcok over the file value. Only isunlcok has a setter, which writes through to
 * GDEDataManager under key + "_isunlcok" when the value changes.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// One car of the garage: unlock flag, its place in the car list, the item that unlocks it
    /// and its wheels, paints and skins (GDEItemData records, each saving its own flags).
    /// </summary>
    [System.Serializable]
    public class GDECarData : IGDEData, IGDEPropertyIsunlcok
    {
        [UnityEngine.SerializeField]
        private bool _isunlcok;
        [UnityEngine.SerializeField]
        private int _number;
        [UnityEngine.SerializeField]
        private GDEUnLockItemData _unLockItem;
        [UnityEngine.SerializeField]
        private List<GDEItemData> _wheel_list = new List<GDEItemData>();
        [UnityEngine.SerializeField]
        private List<GDEItemData> _paint_list = new List<GDEItemData>();
        [UnityEngine.SerializeField]
        private List<GDEItemData> _skin_list = new List<GDEItemData>();

        public GDECarData()
        {
            // The key stays empty until LoadFromDict or LoadFromSavedData sets it, so a setter
            // called before then saves under "_isunlcok".
            _key = string.Empty;
        }

        private static string isunlcokKey = "isunlcok";
        private static string numberKey = "number";
        private static string unLockItemKey = "unLockItem";
        private static string wheel_listKey = "wheel_list";
        private static string paint_listKey = "paint_list";
        private static string skin_listKey = "skin_list";

        public bool isunlcok
        {
            get { return _isunlcok; }
            set
            {
                // Writing only on change keeps an equal assignment from touching saved data.
                if (_isunlcok != value)
                {
                    _isunlcok = value;
                    GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
                }
            }
        }

        public int number { get { return _number; } }
        public GDEUnLockItemData unLockItem { get { return _unLockItem; } }
        public List<GDEItemData> wheel_list { get { return _wheel_list; } }
        public List<GDEItemData> paint_list { get { return _paint_list; } }
        public List<GDEItemData> skin_list { get { return _skin_list; } }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;

            if (dict == null)
            {
                // With no dictionary, only the saved flag is read; the references keep their
                // current values (a null unlock item and empty lists on a new object).
                LoadFromSavedData(dataKey);
                return;
            }

            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetInt(numberKey, out _number);
            // References are stored as record keys and loaded here.
            _unLockItem = GDEDataExtensions.GetRef<GDEUnLockItemData>(dict, unLockItemKey);
            _wheel_list = GDEDataExtensions.GetRefList<GDEItemData>(dict, wheel_listKey);
            _paint_list = GDEDataExtensions.GetRefList<GDEItemData>(dict, paint_listKey);
            _skin_list = GDEDataExtensions.GetRefList<GDEItemData>(dict, skin_listKey);

            // This runs last so a saved unlock overrides the file's isunlcok; number and the
            // references come only from the file.
            LoadFromSavedData(dataKey);
        }

        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            // The current value is the fallback, so with nothing saved the file value stays.
            _isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
        }
    }
}
