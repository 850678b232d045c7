// Stand-in for the Google Analytics V4 Unity plugin: LogEvent sends nothing, it logs the event and keeps it in Logged.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4
{
    static GoogleAnalyticsV4 _instance;
    public static List<string> Logged = new List<string>();

    static GoogleAnalyticsV4()
    {
        EngineLoop.Resetting += () => Logged.Clear();
    }

    public static GoogleAnalyticsV4 instance
    {
        get
        {
            if (_instance == null) _instance = new GoogleAnalyticsV4();
            return _instance;
        }
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        string line = eventCategory + " | " + eventAction + " | " + eventLabel + " | " + value;
        Logged.Add(line);
        Debug.Log("GoogleAnalyticsV4: " + line);
    }
}
