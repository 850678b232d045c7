// Stand-in for the level-rating prompt plugin: counts completed levels in PlayerPrefs, shows no prompt, calls the callback.
using UnityEngine;
using UnityEngine.Events;

public class RatemeLevelHandler
{
    const string CountKey = "RatemeLevelCount";
    static RatemeLevelHandler instance;

    public static RatemeLevelHandler GetInstance()
    {
        if (instance == null) instance = new RatemeLevelHandler();
        return instance;
    }

    public static int PlayedLevelCount()
    {
        return PlayerPrefs.GetInt(CountKey, 0);
    }

    public void CompleteLevel(string levelId, UnityAction callback)
    {
        PlayerPrefs.SetInt(CountKey, PlayedLevelCount() + 1);
        Debug.Log("RatemeLevelHandler: level " + levelId + " completed, no rating prompt");
        if (callback != null) callback();
    }
}
