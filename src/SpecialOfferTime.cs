using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes a remaining time as mm:ss, or hh:mm:ss from one hour up.
/// </summary>
public class SpecialOfferTime {

    public static void SetTime(List<Text> texts, float seconds)
    {
        for (int i = 0; i < texts.Count; i++)
        {
            SetTime(texts[i], seconds);
        }
    }

    public static void SetTime(Text text, float seconds)
    {
        if (text == null)
            return;
        int s = Mathf.Max(0, (int)seconds);
        int h = s / 3600;
        text.text = h > 0
            ? string.Format("{0:00}:{1:00}:{2:00}", h, s / 60 % 60, s % 60)
            : string.Format("{0:00}:{1:00}", s / 60, s % 60);
    }
}
