/*
 * Keeps a serialized list of widget entries in a ScriptableObject asset. Each entry ties a widget
 * name to a prefab path and two flags. The asset offers add, remove, indexed read, count and sort
 * over that list.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Linq;
using milaTor.Widget;


public class WidgetDatabase : ScriptableObject
{
    [SerializeField]
    private List<WidgetData> database;

    private void OnEnable()
    {
        // Ensures the list exists before any method touches it, since a new asset has no
        // serialized list yet.
        if (database == null)
        {
            database = new List<WidgetData>();
        }
    }

    public void Add(WidgetData data)
    {
        database.Add(data);
    }

    public void Remove(WidgetData data)
    {
        database.Remove(data);
    }

    public void RemoveAt(int index)
    {
        database.RemoveAt(index);
    }

    public int COUNT { get {  return database.Count; } }

    public WidgetData GameUI(int index)
    {
        return database.ElementAt(index);
    }

    public void SortAlphabeticallyAtoZ()
    {
        // Compares enum value names as text, not their numeric values.
        database.Sort(delegate (WidgetData x, WidgetData y) { return string.Compare(x.Id.ToString(), y.Id.ToString()); });
    }

    public List<WidgetData> GetDatabase()
    {
        // Returns the live list, so changes made by callers change the asset's data.
        return database;
    }
}

[System.Serializable]
public class WidgetData
{
    public WidgetName Id;
    public string perfabPath;
    public bool PoolOnLoad;
    public bool dialogWidget;
}
