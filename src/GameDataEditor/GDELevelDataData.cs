/*
 * Level record with two saved fields. LoadFromDict reads isunlock and star from the file, then
 * LoadFromSavedData overlays any saved values. Each setter writes through under key + "_isunlock"
 * or key + "_star", and only when the value changes.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// One level: whether it is open and the stars the player got in it.
    /// </summary>
    [System.Serializable]
    public class GDELevelDataData : IGDEData
    {
        [UnityEngine.SerializeField]
        private bool _isunlock;
        [UnityEngine.SerializeField]
        private int _star;

        public GDELevelDataData()
        {
            _key = string.Empty;
        }

        private static string isunlockKey = "isunlock";
        private static string starKey = "star";

        public bool isunlock
        {
            get { return _isunlock; }
            set
            {
                if (_isunlock != value)
                {
                    _isunlock = value;
                    GDEDataManager.SetBool(_key + "_" + isunlockKey, _isunlock);
                }
            }
        }

        public int star
        {
            get { return _star; }
            set
            {
                // Setting the same star count again saves nothing, while a lower count does
                // overwrite a higher one.
                if (_star != value)
                {
                    _star = value;
                    GDEDataManager.SetInt(_key + "_" + starKey, _star);
                }
            }
        }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;

            if (dict == null)
            {
                // A null dictionary leaves the current values (false and 0 on a new record) as the
                // fallbacks for the saved read.
                LoadFromSavedData(dataKey);
                return;
            }

            dict.TryGetBool(isunlockKey, out _isunlock);
            dict.TryGetInt(starKey, out _star);

            // Saved values win over file values because this read comes second.
            LoadFromSavedData(dataKey);
        }

        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            _isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
            _star = GDEDataManager.GetInt(_key + "_" + starKey, _star);
        }
    }
}
