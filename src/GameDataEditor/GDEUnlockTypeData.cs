using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// An unlock method ("Coin", "Dollar", "Gift"...). Only its key is read.
    /// </summary>
    [System.Serializable]
    public class GDEUnlockTypeData : IGDEData
    {
        public GDEUnlockTypeData()
        {
            _key = string.Empty;
        }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            LoadFromSavedData(dataKey);
        }

        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }
    }
}
