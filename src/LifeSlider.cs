/*
 * Shows the player's lives as a row of cell images, plus a refill countdown. Every frame,
 * FreshTime reads "playerLife" from PlayerPrefs and moves the lit cell count one step toward it,
 * so a jump of several lives plays out over several frames. While gamePP is below maxPP, the timer
 * shows PPAdder's wait time; otherwise it shows "00:00". Start listens for the "OnBuy"
 * notification, which opens the PPAddCanvas prefab. Whenever "RealMoneyBuyPP" is 1, Start adds 10
 * lives through PPAdder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG;
using DG.Tweening;
using System;
using milaTor.Widget;
public class LifeSlider : MonoBehaviour
{
    public Image[] cells;
    public Text timeText;
    int oldLifeNumber;
    Image nowCell;

    bool changePesent=true;
    // Use this for initialization
    public void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "OnBuy");
        if (PlayerPrefs.GetInt("RealMoneyBuyPP") == 1)
        {
            PPAdder.GetSington().AddPlayerLife(10);
        }
        

    }
    void Update()
    {
        FreshTime();
    }
    public void FreshTime()
    {
        SetPesent(PlayerPrefs.GetInt("playerLife"));
        if (Main.Sington().GetUserData().gamePP < Main.Sington().GetUserData().maxPP)
        {
            SetTime(timeText, PPAdder.GetSington().nowLifeWaitTime);
        }
        else
        {
            timeText.text ="00:00";
        }
    }
    public void OnBuy()
    {
        Instantiate(Resources.Load("PPAddCanvas"));
    }
    /// <summary>
    /// Counts the enabled cells and moves at most one cell per call. Example: 3 lit and a pref of 5
    /// lights one cell now and another on the next frame. A pref above cells.Length finds no unlit
    /// cell, so nothing changes.
    /// </summary>
    public void SetPesent(int pecent)
    {
        oldLifeNumber = 0;
        for(int i = 0; i < cells.Length; i++)
        {
            if (cells[i].enabled)
            {
                oldLifeNumber += 1;
            }
        }
        if (oldLifeNumber < pecent)
        {
            AddLife(1);
        }
        else if (oldLifeNumber > pecent)
        {
            AddLife(-1);
        }
    }
    public void AddLife(int Add)
    {
        // Adding enables the first disabled cell. Removing disables one cell: the last if it is lit,
        // otherwise the one just before the first gap. Every change posts "CheckBuyState".
        for (int i = 0; i < cells.Length; i++)
        {
            if (Add == 1&&cells[i].enabled==false)
            {
                cells[i].enabled = true;
                cells[i].transform.DOScale(Vector3.one, 1);
                NotificationCenter.DefaultCenter.PostNotification(this, "CheckBuyState");
                break;
            }
            else if(Add == -1)
            {
                // If the last cell is lit, it is the one removed, whatever i is.
                if (cells[cells.Length-1].enabled == true)
                {
                    cells[cells.Length - 1].transform.DOScale(Vector3.zero, 1);
                    cells[cells.Length - 1].enabled = false;
                    NotificationCenter.DefaultCenter.PostNotification(this, "CheckBuyState");
                    break;
                }
                else if (cells[i].enabled == false&&i-1>=0)
                {
                    cells[i-1].transform.DOScale(Vector3.zero, 1);
                    cells[i - 1].enabled = false;
                    NotificationCenter.DefaultCenter.PostNotification(this, "CheckBuyState");
                    break;
                }
            }

        }
    }
    /// <summary>
    /// Example: under an hour, 125.7 s gives 2 minutes and 5 seconds, shown as "02:05". From 3600 s
    /// up, the format switches to hours, so 3725 s shows "01:02:05".
    /// </summary>
    private void SetTime(Text text, float time)
    {
        if (time < 60 * 60)
        {
            int minuit = (int)(time / 60);
            int seconds = (int)(time - (minuit * 60));
            text.text = minuit.ToString("00") + ":" + seconds.ToString("00");
        }
        else
        {
            TimeSpan t = TimeSpan.FromSeconds(time);
            text.text = string.Format("{0:D2}:{1:D2}:{2:D2}",t.Hours,t.Minutes,t.Seconds);
           
        }
    }
  




}
