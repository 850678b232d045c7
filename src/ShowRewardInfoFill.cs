using System;
using UnityEngine;
using UnityEngine.UI;

// Reward panel of a finished bus run: pays the fares through the HUD's cash animation on close.
public class ShowRewardInfoFill : MonoBehaviour
{
    public Text rewardText;
    public int rewardPerPassenger = 10;
    public int reward;
    Action onClose;

    public void ShowInfo(Action callback)
    {
        onClose = callback;
        reward = BusMissionManage.single.lastGetOff * rewardPerPassenger;
        rewardText.text = reward.ToString();
        gameObject.SetActive(true);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
        var ui = FindObjectOfType<CarParkUICtrl>();
        if (ui != null)
        {
            ui.ShowReward(reward);
        }
        var callback = onClose;
        onClose = null;
        if (callback != null)
        {
            callback();
        }
    }
}
