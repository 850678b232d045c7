/*
 * Holds a record with a single string field, TypeName, and keeps it in step with GDEDataManager.
 * Loading reads the dictionary value and then the saved value stored under the record key, an
 * underscore and TypeName. The setter saves on change, and the resets restore the default and read
 * it back.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    [System.Serializable]
    public class GDEItemTypeData
        : IGDEData
          , IGDEPropertyTypeName
    {
        [UnityEngine.SerializeField]
        private string _TypeName;
        
        public GDEItemTypeData()
        {
            _key = string.Empty;
        }
        
        public GDEItemTypeData(string key)
        {
            _key = key;
        }
        
        private static string TypeNameKey = "TypeName";
        
        public string TypeName
        {
            get { return _TypeName; }
            set
            {
                // Saves only on a real change. For a record keyed Vehicle, the value goes under
                // Vehicle_TypeName.
                if (_TypeName != value)
                {
                    _TypeName = value;
                    GDEDataManager.SetString(_key + "_" + TypeNameKey, _TypeName);
                }
            }
        }
        
        /// <summary>
        /// A null dictionary skips straight to the saved lookup. Otherwise the dictionary value
        /// becomes the current field handed to GDEDataManager.GetString.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }
            
            
            dict.TryGetString(TypeNameKey, out  _TypeName);
            
            LoadFromSavedData(dataKey);
        }
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
            
            
            _TypeName = GDEDataManager.GetString(_key + "_" + TypeNameKey, _TypeName);
        }
        
        public void Reset_TypeName()
        {
            GDEDataManager.ResetToDefault(_key, TypeNameKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            
            dict.TryGetString(TypeNameKey, out  _TypeName);
        }
        
        /// <summary>
        /// Differs from Reset_TypeName by reloading through LoadFromDict, so the saved lookup runs
        /// again after the dictionary read.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, TypeNameKey);
            
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
        
    }
}
