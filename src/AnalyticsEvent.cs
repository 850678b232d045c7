using UnityEngine;

/// <summary>
/// Menu, click and purchase events sent through GoogleAnalyticsV4. Menus that log under their own
/// keyword derive from it.
/// </summary>
public class AnalyticsEvent : MonoBehaviour
{
    // Set in the inspector; the deriving menu puts it in front of its labels.
    public string analyticsKeyWord;

    public static void LogItemShowMenuEvent(string menu)
    {
        Log("Show Menu", menu, "");
    }

    public static void LogItemClickEvent(string item, string way)
    {
        Log("Item Click", item, way);
    }

    public static void LogItemSuccessEvent(string item, string way = "")
    {
        Log("Item Success", item, way);
    }

    static void Log(string category, string action, string label)
    {
        if (GoogleAnalyticsV4.instance != null)
        {
            GoogleAnalyticsV4.instance.LogEvent(category, action, label, 0);
        }
    }
}
