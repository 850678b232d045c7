using UnityEngine;

/// <summary>
/// Game speed, 1 being normal.
/// </summary>
public class TimeManager
{
    public static float scale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
