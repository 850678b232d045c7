/*
 * Holds the player's record. Money, level and lives load first from the data dictionary and are
 * then overridden by any values saved through GDEDataManager under "<key>_<field>". Their setters
 * write a new value back under that same name. maxPP, MaxOil and nowScene come only from the data.
 * Main keeps a single instance, so PPAdder and EarnMoney change the same object.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// The player's record: money, level reached, lives (gamePP) and the fixed limits.
    /// </summary>
    [System.Serializable]
    public class GDEUserDataData : IGDEData
    {
        [UnityEngine.SerializeField]
        private int _money;
        [UnityEngine.SerializeField]
        private int _nowlevel;
        [UnityEngine.SerializeField]
        private int _gamePP;
        [UnityEngine.SerializeField]
        private int _maxPP;
        [UnityEngine.SerializeField]
        private float _MaxOil;
        [UnityEngine.SerializeField]
        private string _nowScene;

        public GDEUserDataData()
        {
            _key = string.Empty;
        }

        private static string moneyKey = "money";
        private static string nowlevelKey = "nowlevel";
        private static string gamePPKey = "gamePP";
        private static string maxPPKey = "maxPP";
        private static string MaxOilKey = "MaxOil";
        private static string nowSceneKey = "nowScene";

        public int money
        {
            get { return _money; }
            // The setter saves only on a real change, so "money += 0" writes nothing. EarnMoney
            // goes through here, so every gain is saved.
            set
            {
                if (_money != value)
                {
                    _money = value;
                    // Same name that LoadFromSavedData reads back. Key "K" gives "K_money".
                    GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
                }
            }
        }

        public int nowlevel
        {
            get { return _nowlevel; }
            set
            {
                if (_nowlevel != value)
                {
                    _nowlevel = value;
                    GDEDataManager.SetInt(_key + "_" + nowlevelKey, _nowlevel);
                }
            }
        }

        public int gamePP
        {
            get { return _gamePP; }
            set
            {
                if (_gamePP != value)
                {
                    _gamePP = value;
                    GDEDataManager.SetInt(_key + "_" + gamePPKey, _gamePP);
                }
            }
        }

        /// <summary>
        /// No setter and no saved value, so only the data file sets these. PPAdder stops adding
        /// lives at maxPP, and OilAdder caps fuel at MaxOil.
        /// </summary>
        public int maxPP { get { return _maxPP; } }
        public float MaxOil { get { return _MaxOil; } }
        public string nowScene { get { return _nowScene; } }

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;

            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            // Dictionary values act as defaults. Saved values replace them in the call below.
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetInt(nowlevelKey, out _nowlevel);
            dict.TryGetInt(gamePPKey, out _gamePP);
            dict.TryGetInt(maxPPKey, out _maxPP);
            dict.TryGetFloat(MaxOilKey, out _MaxOil);
            dict.TryGetString(nowSceneKey, out _nowScene);

            LoadFromSavedData(dataKey);
        }

        // Only the fields the game writes have saved values.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            // The current field is the fallback, so a value that was never saved keeps the
            // dictionary's. For example, dict money 500 with nothing saved stays 500, and with 120
            // saved it becomes 120.
            _money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
            _nowlevel = GDEDataManager.GetInt(_key + "_" + nowlevelKey, _nowlevel);
            _gamePP = GDEDataManager.GetInt(_key + "_" + gamePPKey, _gamePP);
        }
    }
}
