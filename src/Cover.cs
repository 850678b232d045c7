/*
 * Runs the cover menu. Start shows the menu tweens, sets the locked or normal image for the free
 * mode and the level mode from ModeInfo, turns the sound and music toggles off when their saved
 * volume is 0, and loads the user's saved scene. The mode buttons set ModeInfo's gameMode and load
 * a scene through Loading. A locked mode opens its unlock panel instead. Free mode can be unlocked
 * with in-game money, where OnCashBuy calls BuySucceeded, or by passing freeModeKey to
 * SDKManager.BillItem. From 1.5 s after Start, Update watches whether a reward ad is ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using DG;
using DG.Tweening;
using milaTor.Widget;
public class Cover : SDKComponent
{
    /// <summary>
    /// The toggles are only switched off in Start. OnSound and OnMusic turn their state back into a
    /// volume of 1 or 0.
    /// </summary>
    public Toggle music, sound;
    bool isSettingOpen;
    /// <summary>
    /// FreshStarNumber fills these texts. The dest texts get the needed star count, and the now
    /// texts get the stars earned so far.
    /// </summary>
    public Text destStar,nowStar,destStar2,nowStar2,destStar3,freeModeFriceText;
    /// <summary>
    /// This price is only displayed. The purchase itself is keyed by freeModeKey.
    /// </summary>
    public string freeModePrice = "$3.99";
    public GameObject LockFreemodeImage,nomalFreemodeImage;
    public GameObject LockLevelmodeImage,nomallevelmodeImage;
    public string freeModeKey= "FreeModeKey_6";
    /// <summary>
    /// Update does nothing until this is set, which happens 1.5 s after Start.
    /// </summary>
    bool canUpdate;


    public Text UnlockMoney;
    /// <summary>
    /// This is the in-game money cost of unlocking free mode through OnCashBuy. Start also shows it
    /// in UnlockMoney.
    /// </summary>
    public int moneyCount=3000;
    public GameObject freeTipsPrefabs;
    void Awake()
    {
        
    }
    /// <summary>
    /// Exactly one of the two free-mode images is active, matching ModeInfo's unlock state.
    /// </summary>
    public void CheckFreeModeIsUnlock()
    {
        if (ModeInfo.GetSington().GetFreeModeIsUnlock())
        {
            LockFreemodeImage.SetActive(false);
            nomalFreemodeImage.SetActive(true);
        }
        else
        {
            LockFreemodeImage.SetActive(true);
            nomalFreemodeImage.SetActive(false);
        }
    }
    /// <summary>
    /// Works the same way as CheckFreeModeIsUnlock, using the level-mode images.
    /// </summary>
    public void CheckLevelModeIsUnlock()
    {
        if (ModeInfo.GetSington().GetLevelisUnlock())
        {
            LockLevelmodeImage.SetActive(false);
            nomallevelmodeImage.SetActive(true);
        }
        else
        {
            LockLevelmodeImage.SetActive(true);
            nomallevelmodeImage.SetActive(false);
        }
    }
    void Start()
    {
        UnlockMoney.text = moneyCount.ToString();
        UITween.ShowTween("Cover");

        // The mode buttons are hidden first and then shown 0.1 s later, so they appear after the
        // cover tween has started.
        UITween.SetTweenHide("ShowModeButton");

        // Seeds flag with the current ad readiness, so ManageThreeButton reacts only to later
        // changes.
        flag = SDKManager.Instance().IsRewardAdReady();

        DOVirtual.DelayedCall(0.1f, delegate() {
            UITween.ShowTween("ShowModeButton");
        }, false);

        CheckFreeModeIsUnlock();
        CheckLevelModeIsUnlock();
        // set up
        if (PersistentAudioSettings.MixerVolume == 0 && PersistentAudioSettings.MixerVolume != null)
        {
            sound.isOn = false;
        }
        if (PersistentAudioSettings.MusicVolume == 0 && PersistentAudioSettings.MusicVolume != null)
        {
            music.isOn = false;
        }
        Main.Sington();

        MultiSceneManage.GetSingle().LoadScene(Main.Sington().GetUserData().nowScene);
        // When "canunlock" is 1, the tip prefab is shown once. It is then marked 2 so later visits
        // skip it.
        if (PlayerPrefs.GetInt("canunlock") == 1)
        {
            Instantiate(freeTipsPrefabs);
            PlayerPrefs.SetInt("canunlock", 2);
        }
        // Passing false means the 1.5 s delay runs on scaled time and follows Time.timeScale.
        DOVirtual.DelayedCall(1.5f, delegate() {
            canUpdate = true;
        }, false);
    }


    /// <summary>
    /// Handler for the sound toggle. On maps to a mixer volume of 1 and off maps to 0.
    /// </summary>
    public void OnSound(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MixerVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MixerVolume = 0;
        }
    }
    public void OnMusic(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MusicVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MusicVolume = 0;
        }
    }

    /// <summary>
    /// Each call flips the settings panel between open and closed. isSettingOpen records which
    /// tween ran last.
    /// </summary>
    public void OnSetting()
    {

        if (!isSettingOpen)
        {
            isSettingOpen = true;
            UITween.ShowTween("Setting");
        }
        else
        {
            isSettingOpen = false;
            UITween.HideTween("Setting");
        }

    }
    /// <summary>
    /// Resets isSettingOpen so that the next OnSetting opens the panel again.
    /// </summary>
    public void OnCloseSetting()
    {
        isSettingOpen = false;
        UITween.HideTween("Setting");
    }
    public void OnHelp()
    {
        ChangeScene.StartChange("Help", 2);
    }
    /// <summary>
    /// Sets "freeMode" to 0 and switches to SandMode. While "FristTime" is 0, it records the flag,
    /// starts level 1 and loads "ingame" directly. Every later call goes to "Garage".
    /// </summary>
    public void OnProMode()
    {
        PlayerPrefs.SetInt("freeMode", 0);
        ModeInfo.GetSington().gameMode = NowGameMode.SandMode;

        if (PlayerPrefs.GetInt("FristTime", 0) == 0)
        {
            PlayerPrefs.SetInt("FristTime", 1);
            Main.Sington().GetUserData().nowlevel = 1;
            Loading.LoadScene("ingame", "Loading");
        }
        else
        {
            Loading.LoadScene("Garage", "Loading");
        }
    }
    /// <summary>
    /// Unlike OnFreeMode, this skips the unlock check and leaves the "freeMode" pref unchanged.
    /// </summary>
    public void OnFreeModePlay()
    {
        ModeInfo.GetSington().gameMode = NowGameMode.FreeMode;
        Loading.LoadScene("Garage", "Loading");
    }
    public void OnLevelModePlay()
    {
        ModeInfo.GetSington().gameMode = NowGameMode.LevelMode;
        Loading.LoadScene("Garage", "Loading");
    }
    /// <summary>
    /// An unlocked free mode writes "freeMode" = 1 and loads "Garage". A locked one opens
    /// FreeModePanel and logs the menu event.
    /// </summary>
    public void OnFreeMode()
    {
        if (ModeInfo.GetSington().GetFreeModeIsUnlock())
        {
            PlayerPrefs.SetInt("freeMode", 1);
            ModeInfo.GetSington().gameMode = NowGameMode.FreeMode;
            Loading.LoadScene("Garage", "Loading");
        }
        else
        {
            UITween.ShowTween("FreeModePanel");
            AnalyticsEvent.LogItemShowMenuEvent(" Free run Mode");
        }

    }
    /// <summary>
    /// Mirrors OnFreeMode for level mode, and also writes "freeMode" = 1.
    /// </summary>
    public void OnlevelMode()
    {
        if (ModeInfo.GetSington().GetLevelisUnlock())
        {
            PlayerPrefs.SetInt("freeMode", 1);
            ModeInfo.GetSington().gameMode = NowGameMode.LevelMode;
            Loading.LoadScene("Garage", "Loading");
        }
        else
        {
            UITween.ShowTween("LevelModePanel");
            AnalyticsEvent.LogItemShowMenuEvent(" Level Mode");
        }
    }
    public void HideFreePanel()
    {
        UITween.HideTween("FreeModePanel");
    }
    public void HideLevelPanel()
    {
        UITween.HideTween("LevelModePanel");
    }
    /// <summary>
    /// Example: with NeedUnlockStar 30 and 12 stars earned, nowStar shows "12", destStar shows
    /// "/30", and destStar3 shows "30" with no slash.
    /// </summary>
    public void FreshStarNumber()
    {
        destStar.text = "/" + GameConfiguration.NeedUnlockStar.ToString();
        nowStar.text = GameConfiguration.GetNowUnLockStar().ToString();
        destStar2.text = "/" + GameConfiguration.NeedUnlockStar.ToString();
        nowStar2.text = nowStar.text;
        destStar3.text= GameConfiguration.NeedUnlockStar.ToString();

        freeModeFriceText.text = freeModePrice;
    }
    /// <summary>
    /// Example: with money 3500 the balance becomes 500 and BuySucceeded runs. With 2000 the info
    /// window opens and is given "GoShop", which is the name of the private method below.
    /// </summary>
    public void OnCashBuy()
    {
        if (Main.Sington().GetUserData().money >= moneyCount)
        {
            MasterAudio.PlaySound("Buy");
            Main.Sington().GetUserData().money -= moneyCount;
            BuySucceeded();

        }
        else
        {

            InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop");
        }
    }
    public void OnRealMoneyBuy()
    {
        SDKManager.Instance().BillItem(this, GetFreeModePurchaseKey());
    }
    public string GetFreeModePurchaseKey()
    {

        return freeModeKey;
    }
    /// <summary>
    /// Records the unlock in ModeInfo before CheckLevelModeIsUnlock, so the images read the new
    /// state.
    /// </summary>
    public void UnlockLevelMode()
    {
        ModeInfo.GetSington().UnlockLevelMode();
        UITween.HideTween("LevelModePanel");
        CheckLevelModeIsUnlock();
        UITween.SetTweenTarget("ShowModeButton");
    }
    public void UnlockFreeMode()
    {
        ModeInfo.GetSington().UnlockFreeMode();
        UITween.HideTween("FreeModePanel");
        CheckFreeModeIsUnlock();
        UITween.SetTweenTarget("ShowModeButton");
    }
    /// <summary>
    /// Writes the "hasunlocked" pref, hides the free panel, and re-reads the free-mode lock state
    /// from ModeInfo.
    /// </summary>
    public override void BuySucceeded()
    {
        PlayerPrefs.SetInt("hasunlocked", 1);
        HideFreePanel();
        CheckFreeModeIsUnlock();
    }
    /// <summary>
    /// Opens the shop widget and its tween, and closes the free-mode panel behind it.
    /// </summary>
    void GoShop()
    {
        WidgetManager.Instance.Push(WidgetName.ShopPanle,true,true,false,false);
        UITween.ShowTween("Shopmove");
        HideFreePanel();
    }
    public void OpenInfo()
    {
        Instantiate(Resources.Load("InfoContact"));
    }
    /// <summary>
    /// Holds the ad readiness last acted on.
    /// </summary>
    public bool flag;
    /// <summary>
    /// Acts only when readiness changes. Becoming ready calls SetTweenShow("hasad"), and becoming
    /// not ready calls SetTweenTarget("hasad").
    /// </summary>
    public void ManageThreeButton()
    {
        if (SDKManager.Instance().IsRewardAdReady() != flag)
        {
            flag = SDKManager.Instance().IsRewardAdReady();
            if (flag)
            {
                UITween.SetTweenShow("hasad");
            }
            else
            {
                UITween.SetTweenTarget("hasad");
            }
        }
    }
    void Update()
    {
        if (canUpdate)
        {
            ManageThreeButton();
        }
    }
}
