/*
 * Tests the fuel flow: buying fuel with coins, with real money or by watching an ad, the gauge
 * panel, fuel burning while driving, the low-fuel warning, the life row and time formatting. Each
 * test builds only what it needs. Car loads "ingame" and hangs a UserCar with a Rigidbody on a
 * CarParkGameRule. Build fills an inactive panel's public slots by reflection, and Gauge activates
 * an OiShowlPanel with an AudioSource and a tween. Tests set singletons such as OilAdder and the
 * user data directly, run frames, then assert on the resulting state and on whether the panel
 * destroyed itself.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FuelTests : GameTest
{
    /// <summary>
    /// Counts the OnBuyOil messages it receives once registered with NotificationCenter; the
    /// driving test expects exactly one when the tank runs dry.
    /// </summary>
    public class OilWatcher : MonoBehaviour
    {
        public int posts;
        void OnBuyOil() { posts++; }
    }

    // An inactive T with every GameObject/Text/Image slot filled, as the scene would link them (but
    // oilTipObj, which the panel makes itself).
    static T Build<T>() where T : Component
    {
        // Kept inactive so the component's start-up waits until the caller has finished linking
        // and activates it.
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        // GetFields() with no binding flags returns only public fields, so private slots stay
        // unset.
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(GameObject) && f.Name != "oilTipObj") f.SetValue(c, new GameObject(f.Name));
            else if (f.FieldType == typeof(Text)) f.SetValue(c, Make<Text>(f.Name));
            else if (f.FieldType == typeof(Image)) f.SetValue(c, Make<Image>(f.Name));
        }
        return c;
    }

    static OiShowlPanel Gauge()
    {
        OiShowlPanel panel = Build<OiShowlPanel>();
        // Added before activation so the panel has an AudioSource from the start; the warning test
        // reads it back with GetComponent.
        panel.gameObject.AddComponent<AudioSource>();
        panel.oilImageUiTween = Make<UITween>();
        panel.gameObject.SetActive(true);
        return panel;
    }

    static UserCar Car()
    {
        // The scene is loaded before the rule and car are made, so they exist under "ingame".
        SceneManager.LoadScene("ingame");
        CarParkGameRule rule = Make<CarParkGameRule>();
        rule.userCar = Make<UserCar>();
        rule.userCar.gameObject.AddComponent<Rigidbody>();
        return rule.userCar;
    }

    [Fact]
    public void CoinBuyAddsFuelForCoinsOrOpensTheDialog()
    {
        UserCar car = Car();
        OilAdder.GetSington().nowOil = 10;
        car.canControl = false;
        OilAddCanvas canvas = Build<OilAddCanvas>();
        canvas.gameObject.SetActive(true);
        Frames(1);
        // One coin short of moneyCount, the buy must open an InfoWindowsCtrl and leave fuel at 10.
        // With moneyCount + 5 coins it must spend exactly moneyCount, leaving 5, and add
        // moneyAwardPesent.
        Main.Sington().GetUserData().money = canvas.moneyCount - 1;
        canvas.moneyBuyOil();
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<InfoWindowsCtrl>());
        Assert.Equal(10f, OilAdder.GetSington().nowOil);

        Main.Sington().GetUserData().money = canvas.moneyCount + 5;
        canvas.moneyBuyOil();
        Assert.Equal(5, Main.Sington().GetUserData().money);
        Assert.Equal(10 + canvas.moneyAwardPesent, OilAdder.GetSington().nowOil);
        Assert.True(car.canControl);
        // Unity's == reports a destroyed component as null, so this checks that a successful buy
        // closed the panel.
        Assert.True(canvas == null);
    }

    [Fact]
    public void UnpaidBuyStaysLockedAndAnAdAddsItsAward()
    {
        UserCar car = Car();
        car.canControl = false;
        OilAdder.GetSington().nowOil = 10;
        OilAddCanvas canvas = Build<OilAddCanvas>();
        canvas.WatchReward = Make<RewardWatchAdButton>();
        canvas.gameObject.SetActive(true);
        Frames(1);
        // The real-money buy must not grant permanent fuel and must leave both waitBuyButton and
        // watchADsMask hidden.
        canvas.OnRealMoneyBuy();
        Assert.False(OilAddCanvas.isForEverOil());
        Assert.False(canvas.waitBuyButton.activeSelf || canvas.watchADsMask.activeSelf);

        canvas.WatchReward.OnClickWatchVideo();
        Assert.Equal(10 + canvas.watchAdAwardPesent, OilAdder.GetSington().nowOil);
        Assert.True(car.canControl);
        Assert.True(canvas == null);
    }

    [Fact]
    public void GaugeShowsPercentAndHidesInLevelMode()
    {
        ModeInfo.GetSington().gameMode = NowGameMode.FreeMode;
        // Fuel at 0.42 of MaxOil must read "42%" and fill 0.42, compared to three decimal places.
        OilAdder.GetSington().nowOil = Main.Sington().GetUserData().MaxOil * 0.42f;
        OiShowlPanel panel = Gauge();
        Frames(1);
        Assert.Equal("42%", panel.pesentText.text);
        Assert.Equal(0.42f, panel.pesentImage.fillAmount, 3);

        // In level mode a newly activated gauge must shrink to zero scale.
        ModeInfo.GetSington().gameMode = NowGameMode.LevelMode;
        OiShowlPanel hidden = Gauge();
        Frames(1);
        Assert.Equal(Vector3.zero, hidden.transform.localScale);
    }

    [Fact]
    public void LowFuelInGameWarnsUntilRefilled()
    {
        SceneManager.LoadScene("ingame");
        OilAdder.GetSington().nowOil = 4;
        OiShowlPanel panel = Gauge();
        // The count is read before the frames run, because vibrateCount may already be above zero;
        // 240 frames at fuel 4 must add exactly two vibrations and leave the warning sound
        // playing.
        int vibrated = Handheld.vibrateCount;
        Frames(240);
        AudioSource shot = panel.GetComponent<AudioSource>();
        Assert.True(shot.isPlaying);
        Assert.Equal(vibrated + 2, Handheld.vibrateCount);

        // A 50-unit refill through WatchADsdPlayerLife must stop the warning on the next frame.
        OilAdder.GetSington().WatchADsdPlayerLife(50);
        Frames(1);
        Assert.False(shot.isPlaying);
    }

    [Fact]
    public void DrivingSpendsFuelAndAnEmptyTankStopsTheCar()
    {
        UserCar car = Car();
        var watcher = Make<OilWatcher>();
        NotificationCenter.DefaultCenter.AddObserver(watcher, "OnBuyOil");
        OilAdder.GetSington().nowOil = 10;
        Gauge();
        Frames(2, 1f);
        Assert.True(OilAdder.GetSington().nowOil < 10);
        Assert.True(car.canControl);

        // Sixty more frames must take the tank to exactly 0, not below, take control away and post
        // OnBuyOil only once.
        Frames(60, 1f);
        Assert.Equal(0f, OilAdder.GetSington().nowOil);
        Assert.False(car.canControl);
        Assert.Equal(1, watcher.posts);
    }

    [Fact]
    public void NoFuelBurnsWhileTheRefillPanelIsOpen()
    {
        Car();
        OilAdder.GetSington().nowOil = 10;
        OiShowlPanel panel = Gauge();
        Frames(1);
        float before = OilAdder.GetSington().nowOil;
        // Once the refill panel is opened from the gauge, fuel must stay at its earlier value for
        // 20 frames.
        panel.OnBuyOil();
        Frames(20, 1f);
        Assert.Equal(before, OilAdder.GetSington().nowOil);
    }

    [Fact]
    public void ATimedRefillGivesTheControlBackOnceThePanelIsClosed()
    {
        UserCar car = Car();
        OilAdder.GetSington().nowOil = 1;
        Gauge();
        Frames(3, 1f);
        Assert.False(car.canControl);

        // A freshly built, still inactive OilAddCanvas is closed here; after 300 frames the car,
        // stopped at fuel 1, must have control again.
        Build<OilAddCanvas>().OnClose();
        Frames(300, 1f);
        Assert.True(car.canControl);
    }

    [Fact]
    public void CoinAndAdRefillsOutsideTheGameCloseThePanel()
    {
        // A run that has not been in the in-game scene yet.
        CarParkGameRule.single = null;
        SceneManager.LoadScene("Garage");
        OilAdder.GetSington().nowOil = 0;
        // Starting from an empty tank with 6000 coins, the coin refill must bring fuel to 50 and
        // the ad refill to 100, and each panel must destroy itself.
        Main.Sington().GetUserData().money = 6000;
        OilAddCanvas coins = Build<OilAddCanvas>(), ad = Build<OilAddCanvas>();
        ad.WatchReward = Make<RewardWatchAdButton>();
        coins.gameObject.SetActive(true);
        ad.gameObject.SetActive(true);
        Frames(1);
        coins.moneyBuyOil();
        Assert.True(coins == null);
        Assert.Equal(50f, OilAdder.GetSington().nowOil);

        ad.WatchReward.OnClickWatchVideo();
        Assert.True(ad == null);
        Assert.Equal(100f, OilAdder.GetSington().nowOil);
    }

    [Fact]
    public void LifeRowMovesOneCellAFrameBothWays()
    {
        var go = new GameObject("Lives");
        go.SetActive(false);
        LifeSlider lives = go.AddComponent<LifeSlider>();
        lives.cells = new Image[5];
        for (int i = 0; i < 5; i++) lives.cells[i] = Make<Image>();
        lives.timeText = Make<Text>();
        go.SetActive(true);
        // Image.enabled decides which cells count as lit; all five start enabled.
        Func<int> lit = () => Array.FindAll(lives.cells, c => c.enabled).Length;
        // With gamePP 2, the row steps down one cell per frame: 4 lit after two frames, 3 after
        // the next.
        Main.Sington().GetUserData().gamePP = 2;
        Frames(2);
        Assert.Equal(4, lit());
        Assert.NotEqual("00:00", lives.timeText.text);
        Frames(1);
        Assert.Equal(3, lit());

        // Adding 3 lives climbs back one cell per frame, to 5, at which point the timer must read
        // "00:00".
        PPAdder.GetSington().AddPlayerLife(3);
        Frames(1);
        Assert.Equal(4, lit());
        Frames(1);
        Assert.Equal(5, lit());
        Assert.Equal("00:00", lives.timeText.text);
    }

    [Fact]
    public void TimeTextsReadMinutesOrHours()
    {
        Text text = Make<Text>();
        // 125 s is 2 min 5 s, giving "02:05"; 3725 s is 1 h 2 min 5 s, giving "01:02:05", with the
        // hour field shown only from an hour up.
        OilAdder.GetSington().SetTime(text, 125);
        Assert.Equal("02:05", text.text);
        OilAdder.GetSington().SetTime(text, 3725);
        Assert.Equal("01:02:05", text.text);
    }
}
