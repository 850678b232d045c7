using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AdsTests : GameTest
{
    /// <summary>
    /// Counts BuySucceeded calls, so a test can tell whether a bill reached its buyer.
    /// </summary>
    public class Buyer : SDKComponent
    {
        public int bought;
        public override void BuySucceeded() { bought++; }
    }

    /// <summary>
    /// The object is kept inactive while the id is set, so the id is already in place when the
    /// UITween turns active.
    /// </summary>
    static UITween Tween(string id)
    {
        var go = new GameObject(id);
        go.SetActive(false);
        UITween t = go.AddComponent<UITween>();
        t.id = id;
        go.SetActive(true);
        return t;
    }

    /// <summary>
    /// Wall-clock seconds as a double, used to write a LastReTime that lies a given number of
    /// seconds ahead.
    /// </summary>
    static double Now()
    {
        return DateTime.Now.Ticks / (double)TimeSpan.TicksPerSecond;
    }

    [Fact]
    public void CoinAdAddsCoinsAndThirdLocksWatching()
    {
        UITween watch = Tween("WatchAd"), noAd = Tween("NoAdToWatch"), wait = Tween("Wait");
        var ad = Make<ShopWacthAd>();
        ad.text = Make<Text>();
        Frames(1);
        Assert.True(watch.isShown && !noAd.isShown && !wait.isShown);
        int money = Main.Sington().GetUserData().money;

        // The first two watches each add coinCount and leave WatchAd up. The third adds a third
        // coinCount, saves CanWatch as 0 and switches to the Wait panel with a countdown of "10".
        ad.OnWatchVideo();
        ad.OnWatchVideo();
        Frames(1);
        Assert.Equal(money + 2 * ad.coinCount, Main.Sington().GetUserData().money);
        Assert.True(watch.isShown && !wait.isShown);

        ad.OnWatchVideo();
        Frames(1);
        Assert.Equal(money + 3 * ad.coinCount, Main.Sington().GetUserData().money);
        Assert.Equal(0, PlayerPrefs.GetInt("CanWatch", 1));
        Assert.True(wait.isShown && !watch.isShown && !noAd.isShown);
        Assert.Equal("10", ad.text.text);
    }

    [Fact]
    public void LockCountsDownAndLiftsWhenTheTimePasses()
    {
        UITween watch = Tween("WatchAd"), noAd = Tween("NoAdToWatch"), wait = Tween("Wait");
        // With no ad ready, the lifted lock is expected to show NoAdToWatch rather than WatchAd.
        RewardedAds.IsReady = false;
        PlayerPrefs.SetInt("CanWatch", 0);
        PlayerPrefs.SetString("LastReTime", (Now() + 300).ToString());
        var ad = Make<ShopWacthAd>();
        ad.text = Make<Text>();
        Frames(1);
        // An unlock time 300 s ahead reads "5", and 100 s ahead (see below) reads "2": the number
        // of minutes left, rounded up.
        Assert.Equal("5", ad.text.text);
        Assert.True(wait.isShown && !noAd.isShown);

        // Moves the stored unlock time back by 200 s instead of advancing a clock, leaving 100 s
        // of lock.
        ad.lastTime -= 200;
        Frames(1);
        Assert.Equal("2", ad.text.text);

        // A further 100 s back puts the unlock time at now, so the next frame lifts the lock and
        // saves CanWatch as 1.
        ad.lastTime -= 100;
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("CanWatch"));
        Assert.True(noAd.isShown && !wait.isShown && !watch.isShown);
    }

    [Fact]
    public void AdButtonFollowsReadinessAndWithoutAdOpensTheDialog()
    {
        RewardedAds.IsReady = false;
        var go = new GameObject("AdButton");
        go.SetActive(false);
        var button = go.AddComponent<RewardWatchAdButton>();
        button.adStateAvailableText = Make<Text>();
        button.adStateNoAvailableText = Make<Text>();
        go.SetActive(true);
        bool ran = false;
        // The action is set after activation and is only called by a click while an ad is ready.
        button.availableAction = () => ran = true;
        Frames(1);
        Assert.True(button.adStateNoAvailableText.gameObject.activeSelf);
        Assert.False(button.adStateAvailableText.gameObject.activeSelf);

        // With no ad ready, the click leaves the action unrun and opens an InfoWindowsCtrl dialog
        // instead.
        button.OnClickWatchVideo();
        Assert.False(ran);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<InfoWindowsCtrl>());

        RewardedAds.IsReady = true;
        Frames(1);
        Assert.True(button.adStateAvailableText.gameObject.activeSelf);
        button.OnClickWatchVideo();
        Assert.True(ran);
    }

    [Fact]
    public void SkipLevelAdUnlocksNextLevelAndAtTheLastGoesToCover()
    {
        SceneManager.LoadScene("ingame");
        var button = Make<RewardWatchAdButton>();
        Make<WatchADsToSkipLevel>().watchADToSkipLevel = button;
        Frames(1);
        // From the starting level 1, a skip saves nowlevel 2, unlocks level 2 and reloads ingame.
        // The reload destroys the button, which then compares equal to null through
        // UnityEngine.Object's == operator.
        button.OnClickWatchVideo();
        Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
        Assert.True(Main.Sington().GetNowLevelData(2).isunlock);
        Assert.Equal("ingame", Application.loadedLevelName);
        Assert.True(button == null);

        // Level 5 is the last level (GetNowLevelData(6) gives null in GameDataTests), so this skip
        // goes to Cover and leaves nowlevel at 5.
        Main.Sington().GetUserData().nowlevel = 5;
        Make<WatchADsToSkipLevel>().SuccessSkipLevel();
        Assert.Equal("Cover", Application.loadedLevelName);
        Assert.Equal(5, Main.Sington().GetUserData().nowlevel);
    }

    [Fact]
    public void BillItemReachesBuySucceededOnlyWhenPaid()
    {
        var buyer = Make<Buyer>();
        // With no paid answer set, the bill does not reach BuySucceeded; once the store is told to
        // answer paid, the same call counts one purchase.
        SDKManager.Instance().BillItem(buyer, "OilKey_2.99");
        Assert.Equal(0, buyer.bought);
        Store.AnswerPaidForTest(true);
        SDKManager.Instance().BillItem(buyer, "OilKey_2.99");
        Assert.Equal(1, buyer.bought);
    }

    [Fact]
    public void RemovedAdsStayOffInLaterRuns()
    {
        // The object stays inactive, so only the explicit RemoveAdReward call acts on it.
        var go = new GameObject("FirstPurchase");
        go.SetActive(false);
        go.AddComponent<FirstPurchaseControl>().RemoveAdReward();
        // Reset stands for a restart: PlayerPrefs are kept, so the new SDKManager must read the
        // saved remove-ad flag and start with banner, interstitial and house ads all off.
        EngineLoop.Reset();
        SDKManager sdk = SDKManager.Instance();
        Assert.False(sdk.bannerOn || sdk.interstitialOn || sdk.houseAdOn);
        Assert.Equal(1, PlayerPrefs.GetInt(Main.RemoveAdPrefsKey));
    }
}
