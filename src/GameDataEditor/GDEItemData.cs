/*
 * Holds one item record of five fields (an unlock flag, an integer money amount, two strings and a
 * paint color) and keeps them in step with GDEDataManager. A record gets its key from a
 * constructor or a load call. Loading reads the fields from a dictionary and then from saved data
 * stored under the record key, an underscore and the field name. Each setter saves a changed value
 * at once, and the reset methods restore defaults in GDEDataManager and read them back.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    [System.Serializable]
    public class GDEItemData
        : IGDEData
          , IGDEPropertyIcon, IGDEPropertyIsunlcok, IGDEPropertyMoney, IGDEPropertyPaintcolor, IGDEPropertyResouce
    {
        /// <summary>
        /// These backing fields are what the getters return. The load and reset methods write them
        /// directly, not through the setters, so those paths never trigger a save.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _isunlcok;
        [UnityEngine.SerializeField]
        private int _money;
        [UnityEngine.SerializeField]
        private string _resouce;
        [UnityEngine.SerializeField]
        private string _icon;
        [UnityEngine.SerializeField]
        private UnityEngine.Color _paintcolor;
        
        /// <summary>
        /// Leaves the key empty until LoadFromDict or LoadFromSavedData sets one.
        /// </summary>
        public GDEItemData()
        {
            _key = string.Empty;
        }
        
        public GDEItemData(string key)
        {
            _key = key;
        }
        
        /// <summary>
        /// Each field name serves as the dictionary key and, joined to the record key, as the saved
        /// key. For a record keyed car1_Paint1, money is saved under car1_Paint1_money.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string moneyKey = "money";
        private static string resouceKey = "resouce";
        private static string iconKey = "icon";
        private static string paintcolorKey = "paintcolor";
        
        public bool isunlcok
        {
            get { return _isunlcok; }
            set
            {
                // Saves only on a real change, so assigning the current value makes no
                // GDEDataManager call; the other four setters follow the same rule.
                if (_isunlcok != value)
                {
                    _isunlcok = value;
                    GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
                }
            }
        }
        
        public int money
        {
            get { return _money; }
            set
            {
                if (_money != value)
                {
                    _money = value;
                    GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
                }
            }
        }
        
        public string resouce
        {
            get { return _resouce; }
            set
            {
                if (_resouce != value)
                {
                    _resouce = value;
                    GDEDataManager.SetString(_key + "_" + resouceKey, _resouce);
                }
            }
        }
        
        public string icon
        {
            get { return _icon; }
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    GDEDataManager.SetString(_key + "_" + iconKey, _icon);
                }
            }
        }
        
        public UnityEngine.Color paintcolor
        {
            get { return _paintcolor; }
            set
            {
                if (_paintcolor != value)
                {
                    _paintcolor = value;
                    GDEDataManager.SetColor(_key + "_" + paintcolorKey, _paintcolor);
                }
            }
        }
        
        /// <summary>
        /// Reads all five fields from the dictionary first, so those values are the current fields
        /// handed to the GDEDataManager getters in LoadFromSavedData. A null dictionary skips
        /// straight to the saved lookups, and the fields keep whatever they held before.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }
            
            
            dict.TryGetBool(isunlcokKey, out  _isunlcok);
            dict.TryGetInt(moneyKey, out  _money);
            dict.TryGetString(resouceKey, out  _resouce);
            dict.TryGetString(iconKey, out  _icon);
            dict.TryGetColor(paintcolorKey, out  _paintcolor);
            
            LoadFromSavedData(dataKey);
        }
        /// <summary>
        /// Replaces each field with what GDEDataManager returns for its composed key, passing the
        /// field's present value as the second argument. LoadFromDict also runs this as its last
        /// step.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
            
            
            _isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
            _money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
            _resouce = GDEDataManager.GetString(_key + "_" + resouceKey, _resouce);
            _icon = GDEDataManager.GetString(_key + "_" + iconKey, _icon);
            _paintcolor = GDEDataManager.GetColor(_key + "_" + paintcolorKey, _paintcolor);
        }
        
        /// <summary>
        /// Restores this field's default in GDEDataManager, fetches the record's dictionary and
        /// rereads just this one field from it. Unlike ResetAll, it does not go through the saved
        /// lookups afterwards; the next four resets follow the same pattern.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetBool(isunlcokKey, out  _isunlcok);
        }
        
        public void Reset_money()
        {
            GDEDataManager.ResetToDefault(_key, moneyKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetInt(moneyKey, out  _money);
        }
        
        public void Reset_resouce()
        {
            GDEDataManager.ResetToDefault(_key, resouceKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetString(resouceKey, out  _resouce);
        }
        
        public void Reset_icon()
        {
            GDEDataManager.ResetToDefault(_key, iconKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetString(iconKey, out  _icon);
        }
        
        public void Reset_paintcolor()
        {
            GDEDataManager.ResetToDefault(_key, paintcolorKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetColor(paintcolorKey, out  _paintcolor);
        }
        
        /// <summary>
        /// Resets all five fields first, then reloads through LoadFromDict. Every field is read
        /// from the dictionary and then from saved data, or from saved data alone if the dictionary
        /// comes back null.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, resouceKey);
            GDEDataManager.ResetToDefault(_key, iconKey);
            GDEDataManager.ResetToDefault(_key, paintcolorKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
        
    }
}
