using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Panels by id, refilled on each StartCover call so a second cover after a scene change uses
    /// the new objects.
    /// </summary>
    readonly Dictionary<string, UITween> tw = new Dictionary<string, UITween>();

    static Text Txt() { return new GameObject().AddComponent<Text>(); }

    /// <summary>
    /// Every panel starts hidden except "hasad". Both toggles are already on by default, so setting
    /// isOn to true fires nothing, and the listeners are added only afterwards. Setup therefore
    /// triggers no OnMusic or OnSound call.
    /// </summary>
    Cover StartCover()
    {
        tw.Clear();
        foreach (var id in new[] { "Cover", "ShowModeButton", "Setting", "FreeModePanel", "LevelModePanel", "hasad", "Shopmove" })
        {
            tw[id] = new GameObject(id).AddComponent<UITween>();
            tw[id].id = id;
            if (id != "hasad") tw[id].SetHide();
        }
        Make<WidgetManager>("Canvas");
        var go = new GameObject("Cover");
        go.SetActive(false);
        var c = go.AddComponent<Cover>();
        c.music = new GameObject("music").AddComponent<Toggle>();
        c.sound = new GameObject("sound").AddComponent<Toggle>();
        c.music.isOn = c.sound.isOn = true;
        c.music.onValueChanged.AddListener(c.OnMusic);
        c.sound.onValueChanged.AddListener(c.OnSound);
        c.destStar = Txt(); c.nowStar = Txt(); c.destStar2 = Txt(); c.nowStar2 = Txt(); c.destStar3 = Txt();
        c.freeModeFriceText = Txt(); c.UnlockMoney = Txt();
        c.LockFreemodeImage = new GameObject(); c.nomalFreemodeImage = new GameObject();
        c.LockLevelmodeImage = new GameObject(); c.nomallevelmodeImage = new GameObject();
        c.freeTipsPrefabs = Resources.Load<freetips>("FreeTips").gameObject;
        go.SetActive(true);
        Frames(1);
        return c;
    }

    /// <summary>
    /// Checks whether the object is active, not UITween.isShown. HasadFollowsAdReadiness shows
    /// these two can differ.
    /// </summary>
    bool Shown(string id) { return tw[id].gameObject.activeSelf; }
    static int Money { get { return Main.Sington().GetUserData().money; } set { Main.Sington().GetUserData().money = value; } }

    [Fact]
    public void CoverStartShowsMenuAndLoadsTheMapBeside()
    {
        var loads = new List<string>();
        // Records every scene load with its mode. Over 10 frames exactly one load is expected,
        // scene1 added beside the menu, and loadedLevelName stays "" because that load is
        // additive.
        UnityAction<Scene, LoadSceneMode> loaded = (s, m) => loads.Add(s.name + " " + m);
        SceneManager.sceneLoaded += loaded;
        var c = StartCover();
        Frames(10);
        SceneManager.sceneLoaded -= loaded;
        Assert.Equal(new[] { "scene1 Additive" }, loads);
        Assert.True(c != null && Shown("Cover") && Shown("ShowModeButton"));
        Assert.Equal("scene1", MultiSceneManage.GetSingle().loadedScene);
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void SoundAndMusicOffAreReadBackOff()
    {
        var c = StartCover();
        c.sound.isOn = false;
        c.music.isOn = false;
        // A scene change between two covers. The second cover must read the off states back from
        // saved settings rather than the toggles' default of on.
        Loading.LoadScene("Cover", "Loading");
        c = StartCover();
        Assert.False(c.sound.isOn);
        Assert.False(c.music.isOn);
    }

    [Fact]
    public void SettingOpensAndCloses()
    {
        var c = StartCover();
        // The second call toggles Setting closed. 30 frames at 1/60 s give the hide half a second
        // before it is checked.
        c.OnSetting();
        Assert.True(Shown("Setting"));
        c.OnSetting();
        Frames(30);
        Assert.False(Shown("Setting"));
        c.OnSetting();
        c.OnCloseSetting();
        Frames(30);
        Assert.False(Shown("Setting"));
        c.OnSetting();
        Assert.True(Shown("Setting"));
    }

    [Fact]
    public void PanelSavedHiddenStartsHiddenUntilShown()
    {
        var go = new GameObject("Setting");
        go.SetActive(false);
        var t = go.AddComponent<UITween>();
        t.id = "Setting";
        // Marked hidden before activation, so the object turns itself off on enable. ShowTween
        // must still find it by id while it is inactive and show it.
        t.isShown = false;
        go.SetActive(true);
        Assert.False(go.activeSelf);
        UITween.ShowTween("Setting");
        Assert.True(go.activeSelf && t.isShown);
    }

    [Fact]
    public void HelpChangesScene()
    {
        StartCover().OnHelp();
        Assert.Equal("Help", Application.loadedLevelName);
    }

    [Fact]
    public void FirstProModePlayGoesIngameThenToGarage()
    {
        // On the first play, pro mode starts level 1 ingame in SandMode. On the next cover the
        // same button goes to the Garage.
        StartCover().OnProMode();
        Assert.Equal("ingame", Application.loadedLevelName);
        Assert.Equal(1, Main.Sington().GetUserData().nowlevel);
        Assert.Equal(NowGameMode.SandMode, ModeInfo.GetSington().gameMode);
        StartCover().OnProMode();
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void LockedFreeModeShowsPanelAndCashBuyUnlocksIt()
    {
        var c = StartCover();
        // 5000 before and 2000 after the cash buy means free mode costs 3000.
        Money = 5000;
        c.OnFreeMode();
        Assert.True(Shown("FreeModePanel") && c.LockFreemodeImage.activeSelf);
        c.OnCashBuy();
        Frames(30);
        Assert.Equal(2000, Money);
        Assert.False(Shown("FreeModePanel"));
        Assert.True(c.nomalFreemodeImage.activeSelf && !c.LockFreemodeImage.activeSelf);
        c.OnFreeMode();
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.Equal(NowGameMode.FreeMode, ModeInfo.GetSington().gameMode);
    }

    [Fact]
    public void CashBuyWithTooLittleMoneyOffersTheShop()
    {
        var c = StartCover();
        // 100 is below the price, so nothing is charged and free mode stays locked. A dialog
        // offers the shop, and Yes closes it, opens Shopmove and hides FreeModePanel.
        Money = 100;
        c.OnFreeMode();
        c.OnCashBuy();
        Assert.Equal(100, Money);
        Assert.False(ModeInfo.GetSington().GetFreeModeIsUnlock());
        var dialog = Object.FindObjectOfType<InfoWindowsCtrl>();
        dialog.Yes();
        Frames(30);
        Assert.True(dialog == null && Shown("Shopmove") && !Shown("FreeModePanel"));
    }

    [Fact]
    public void RealMoneyBuyUnpaidLeavesFreeModeLocked()
    {
        var c = StartCover();
        // No paid answer is set on the store, so the real-money buy fails and the lock image
        // stays.
        c.OnRealMoneyBuy();
        Assert.False(ModeInfo.GetSington().GetFreeModeIsUnlock());
        Assert.True(c.LockFreemodeImage.activeSelf);
    }

    [Fact]
    public void LevelModeUnlocksWithEnoughStars()
    {
        var c = StartCover();
        c.OnlevelMode();
        Assert.True(Shown("LevelModePanel"));
        // 3 + 2 = 5 stars of the 9 needed, shown as "5" and "/9"; the unlock then fails. Adding 3
        // + 1 for levels 3 and 4 makes 9, and the second try unlocks level mode.
        Main.Sington().GetNowLevelData(1).star = 3;
        Main.Sington().GetNowLevelData(2).star = 2;
        c.FreshStarNumber();
        Assert.Equal(new[] { "5", "/9", "5", "9", "$3.99" }, new[] { c.nowStar.text, c.destStar.text, c.nowStar2.text, c.destStar3.text, c.freeModeFriceText.text });
        c.UnlockLevelMode();
        Assert.True(c.LockLevelmodeImage.activeSelf);
        Main.Sington().GetNowLevelData(3).star = 3;
        Main.Sington().GetNowLevelData(4).star = 1;
        c.UnlockLevelMode();
        Frames(30);
        Assert.True(c.nomallevelmodeImage.activeSelf && !Shown("LevelModePanel"));
        c.OnlevelMode();
        Assert.Equal(NowGameMode.LevelMode, ModeInfo.GetSington().gameMode);
    }

    [Fact]
    public void HasadFollowsAdReadiness()
    {
        StartCover();
        // 100 frames let the cover's start-up finish before readiness is toggled.
        Frames(100);
        RewardedAds.IsReady = false;
        Frames(1);
        // No ad ready marks hasad shown. A ready ad marks it hidden, yet one frame later the
        // object is still active, so the hide does not turn it off at once.
        Assert.True(tw["hasad"].isShown);
        RewardedAds.IsReady = true;
        Frames(1);
        Assert.False(tw["hasad"].isShown);
        Assert.True(Shown("hasad"));
    }

    [Fact]
    public void OpenInfoShowsContacts()
    {
        StartCover().OpenInfo();
        Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name.StartsWith("InfoContact"));
    }

    [Fact]
    public void UnlockTipShowsOnceAndOpensFreePanel()
    {
        // The flag makes the cover spawn the unlock tip from freeTipsPrefabs. After one click the
        // tip is destroyed, and the next cover shows none.
        PlayerPrefs.SetInt("canunlock", 1);
        StartCover();
        var tip = Object.FindObjectsOfType<freetips>().Single();
        tip.FreePanel = tip.gameObject;
        tip.OnClick();
        Assert.True(tip == null && Shown("FreeModePanel"));
        Loading.LoadScene("Cover", "Loading");
        StartCover();
        Assert.Empty(Object.FindObjectsOfType<freetips>());
    }

    [Fact]
    public void CtrlChooseKeepsOneMarker()
    {
        // A saved CtrlType of 2 marks the third choice. Choose1 moves the only active marker to
        // index 0 and saves 0.
        PlayerPrefs.SetInt("CtrlType", 2);
        var go = new GameObject("ctrl");
        go.SetActive(false);
        var ctrl = go.AddComponent<CtrlChoose>();
        ctrl.yess = new[] { new GameObject(), new GameObject(), new GameObject() };
        go.SetActive(true);
        Frames(1);
        Assert.Equal(new[] { false, false, true }, ctrl.yess.Select(y => y.activeSelf));
        ctrl.Choose1();
        Assert.Equal(new[] { true, false, false }, ctrl.yess.Select(y => y.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("CtrlType"));
    }

    [Fact]
    public void PlaySoundPlaysItsGroup()
    {
        // PlayedSounds is static and lives across tests, so it is cleared before it is checked.
        MasterAudio.PlayedSounds.Clear();
        var s = Make<MasterAudioPlaySound>();
        s.audioGroupName = "Buy";
        s.PlaySound();
        Assert.Equal(new[] { "Buy" }, MasterAudio.PlayedSounds);
    }

    [Fact]
    public void ColorDoorCyclesColours()
    {
        var r = Make<Renderer>();
        r.gameObject.AddComponent<ColorDoor>();
        Frames(1);
        // The colour is read after one frame. After 20 more frames the door must show a different
        // colour.
        var first = r.material.color;
        Frames(20);
        Assert.NotEqual(first, r.material.color);
    }

    [Fact]
    public void BtnTriggerFiresOnlyOnItsEvent()
    {
        var t = Make<UITween>();
        t.id = "Pause";
        t.SetHide();
        var b = Make<UITBtnTrigger>();
        // An OnDown trigger ignores a click and shows the Pause panel on pointer down. Null event
        // data is enough for both calls.
        b.type = UITBtnTrigger.UITweenButtonEventType.OnDown;
        b.ids = new[] { "Pause" };
        b.OnPointerClick(null);
        Assert.False(t.gameObject.activeSelf);
        b.OnPointerDown(null);
        Assert.True(t.gameObject.activeSelf);
    }
}
