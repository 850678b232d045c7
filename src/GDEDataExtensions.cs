using System.Collections.Generic;
using GameDataEditor;

/// <summary>
/// Loads data records as their GDE classes. A class named "GDE" + schema + "Data" holds the
/// records of that schema (GDECarData: "Car", GDEItemData: "Item").
/// </summary>
public static class GDEDataExtensions
{
    public static string SchemaOf<T>()
    {
        string name = typeof(T).Name;
        return name.Substring(3, name.Length - 7);
    }

    /// <summary>
    /// Every record of T's schema, in file order, each loaded with its saved values.
    /// </summary>
    public static List<T> GetDataList<T>() where T : IGDEData, new()
    {
        GDEDataManager.Init(Main.DataFileName);
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(SchemaOf<T>(), out keys);
        return TryGetCustomList<T>(keys);
    }

    /// <summary>
    /// The record under key loaded as T, or null when there is no such record of T's schema.
    /// </summary>
    public static T TryGetCustom<T>(string key) where T : IGDEData, new()
    {
        GDEDataManager.Init(Main.DataFileName);
        T data;
        GDEDataManager.DataDictionary.TryGetCustom(key, out data);
        return data;
    }

    public static bool TryGetCustom<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out T value) where T : IGDEData, new()
    {
        value = default(T);
        TValue raw;
        if (dict == null || key == null || !dict.TryGetValue(key, out raw))
            return false;

        Dictionary<string, object> fields = raw as Dictionary<string, object>;
        string schema;
        if (fields == null || (fields.TryGetString("_gdeSchema", out schema) && schema != SchemaOf<T>()))
            return false;

        value = new T();
        value.LoadFromDict(key.ToString(), fields);
        return true;
    }

    /// <summary>
    /// The loaded records of the keys that exist, in order.
    /// </summary>
    public static List<T> TryGetCustomList<T>(List<string> keys) where T : IGDEData, new()
    {
        List<T> list = new List<T>();
        if (keys == null)
            return list;
        for (int i = 0; i < keys.Count; i++)
        {
            T data = TryGetCustom<T>(keys[i]);
            if (data != null)
                list.Add(data);
        }
        return list;
    }

    // A reference field holds the key of the record it names.
    public static T GetRef<T>(Dictionary<string, object> dict, string field) where T : IGDEData, new()
    {
        string key;
        dict.TryGetString(field, out key);
        return string.IsNullOrEmpty(key) ? null : TryGetCustom<T>(key);
    }

    public static List<T> GetRefList<T>(Dictionary<string, object> dict, string field) where T : IGDEData, new()
    {
        List<string> keys;
        dict.TryGetStringList(field, out keys);
        return TryGetCustomList<T>(keys);
    }

    /// <summary>
    /// Position of element in list; a record loaded again elsewhere is found by its key.
    /// -1 when absent.
    /// </summary>
    public static int GetElementIndex<T>(this List<T> list, T element)
    {
        if (list == null)
            return -1;
        int index = list.IndexOf(element);
        IGDEData data = element as IGDEData;
        if (index >= 0 || data == null)
            return index;
        for (int i = 0; i < list.Count; i++)
        {
            IGDEData other = list[i] as IGDEData;
            if (other != null && other.Key == data.Key)
                return i;
        }
        return -1;
    }
}
