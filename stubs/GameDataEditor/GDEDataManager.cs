// Stand-in for the Game Data Editor runtime (namespace GameDataEditor): the data file parsed into plain dictionaries,
// saved field values kept in PlayerPrefs under "record_field", and the dictionary readers the generated classes call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    // A class despite its name: generated data classes derive from it and override the two loaders.
    public class IGDEData
    {
        protected string _key;
        public string Key { get { return _key; } }

        public virtual void LoadFromDict(string dataKey, Dictionary<string, object> dict) { _key = dataKey; }
        public virtual void LoadFromSavedData(string dataKey) { _key = dataKey; }
    }

    public static class GDEDataManager
    {
        static Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
        static readonly List<string> fileOrder = new List<string>();
        static bool loaded;

        // Record key -> Dictionary<string, object> of its fields (each with "_gdeSchema").
        public static Dictionary<string, object> DataDictionary { get { return dataDictionary; } }

        // Reads Resources/<dataFileName> once; later calls do nothing.
        public static bool Init(string dataFileName)
        {
            if (loaded) return true;
            TextAsset asset = Resources.Load<TextAsset>(dataFileName);
            if (asset == null)
            {
                Debug.LogError("GDEDataManager: data file not found: " + dataFileName);
                return false;
            }
            JsonDocumentOptions options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using (JsonDocument doc = JsonDocument.Parse(asset.text, options))
            {
                dataDictionary = (Dictionary<string, object>)ToValue(doc.RootElement);
                fileOrder.Clear();
                foreach (JsonProperty p in doc.RootElement.EnumerateObject()) fileOrder.Add(p.Name);
            }
            loaded = true;
            return true;
        }

        static object ToValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = ToValue(p.Value);
                    return d;
                case JsonValueKind.Array:
                    List<object> l = new List<object>();
                    foreach (JsonElement x in e.EnumerateArray()) l.Add(ToValue(x));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    double v = e.GetDouble();
                    if (v == Math.Floor(v) && v >= int.MinValue && v <= int.MaxValue) return (int)v;
                    return (float)v;
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object o;
            data = key != null && dataDictionary.TryGetValue(key, out o) ? o as Dictionary<string, object> : null;
            return data != null;
        }

        public static bool GetAllDataKeysBySchema(string schema, out List<string> keys)
        {
            keys = new List<string>();
            foreach (string key in fileOrder)
            {
                Dictionary<string, object> record;
                string s;
                if (Get(key, out record) && record.TryGetString("_gdeSchema", out s) && s == schema) keys.Add(key);
            }
            return keys.Count > 0;
        }

        public static bool GetBool(string key, bool defaultVal) { return PlayerPrefs.GetInt(key, defaultVal ? 1 : 0) != 0; }
        public static void SetBool(string key, bool val) { PlayerPrefs.SetInt(key, val ? 1 : 0); }
        public static int GetInt(string key, int defaultVal) { return PlayerPrefs.GetInt(key, defaultVal); }
        public static void SetInt(string key, int val) { PlayerPrefs.SetInt(key, val); }
        public static float GetFloat(string key, float defaultVal) { return PlayerPrefs.GetFloat(key, defaultVal); }
        public static void SetFloat(string key, float val) { PlayerPrefs.SetFloat(key, val); }
        public static string GetString(string key, string defaultVal) { return PlayerPrefs.GetString(key, defaultVal); }
        public static void SetString(string key, string val) { PlayerPrefs.SetString(key, val); }

        public static Color GetColor(string key, Color defaultVal)
        {
            Color c;
            return PlayerPrefs.HasKey(key) && GDEExtensionMethods.ParseColor(PlayerPrefs.GetString(key, ""), out c) ? c : defaultVal;
        }

        public static void SetColor(string key, Color val)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            PlayerPrefs.SetString(key, val.r.ToString("R", ci) + "," + val.g.ToString("R", ci) + "," + val.b.ToString("R", ci) + "," + val.a.ToString("R", ci));
        }

        // Drops the saved value, so the record's value from the data file applies again.
        public static void ResetToDefault(string itemKey, string fieldKey)
        {
            PlayerPrefs.DeleteKey(itemKey + "_" + fieldKey);
        }
    }

    // Typed reads of a record's fields; a missing (or unreadable) field gives the type's default and false.
    public static class GDEExtensionMethods
    {
        static bool Find(Dictionary<string, object> dict, string key, out object o)
        {
            o = null;
            return dict != null && key != null && dict.TryGetValue(key, out o) && o != null;
        }

        static bool TryConvert<T>(Dictionary<string, object> dict, string key, out T value)
        {
            object o;
            value = default(T);
            if (!Find(dict, key, out o)) return false;
            try { value = (T)Convert.ChangeType(o, typeof(T), CultureInfo.InvariantCulture); return true; }
            catch (Exception) { return false; }
        }

        public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value) { return TryConvert(dict, key, out value); }
        public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value) { return TryConvert(dict, key, out value); }
        public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value) { return TryConvert(dict, key, out value); }
        public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value) { return TryConvert(dict, key, out value); }

        public static bool TryGetColor(this Dictionary<string, object> dict, string key, out Color value)
        {
            object o;
            value = default(Color);
            if (!Find(dict, key, out o)) return false;
            Dictionary<string, object> c = o as Dictionary<string, object>;
            if (c == null) return ParseColor(o as string, out value);
            float r, g, b, a;
            c.TryGetFloat("r", out r);
            c.TryGetFloat("g", out g);
            c.TryGetFloat("b", out b);
            if (!c.TryGetFloat("a", out a)) a = 1f;
            value = new Color(r, g, b, a);
            return true;
        }

        public static bool TryGetStringList(this Dictionary<string, object> dict, string key, out List<string> value)
        {
            object o;
            value = null;
            List<object> list;
            if (!Find(dict, key, out o) || (list = o as List<object>) == null) return false;
            value = new List<string>();
            foreach (object x in list) value.Add(Convert.ToString(x, CultureInfo.InvariantCulture));
            return true;
        }

        // "r,g,b,a" as SetColor writes it.
        internal static bool ParseColor(string s, out Color value)
        {
            value = default(Color);
            string[] parts = s == null ? null : s.Split(',');
            if (parts == null || parts.Length != 4) return false;
            float[] f = new float[4];
            for (int i = 0; i < 4; i++)
                if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out f[i])) return false;
            value = new Color(f[0], f[1], f[2], f[3]);
            return true;
        }
    }
}
