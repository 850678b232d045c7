/*
 * Tests for the game data layer: typed GDE records loaded from defaults, values saved over those
 * defaults, and the player record reached through Main. A restart is stood in for by
 * EngineLoop.Reset, which keeps PlayerPrefs, so these tests show which changes are persisted and
 * read back. Other tests cover the rules built on this data: skipping levels up to the last one,
 * and whether shop offers and remove-ad items are still for sale.
 */
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using Xunit;

public class GameDataTests : GameTest
{
    [Fact]
    public void CarItemsLoadDefaultsAndSavedValuesWin()
    {
        // Saved before the data is first read, this value must override paint 1's default money
        // (50 here), while paint 2 keeps its default of 400.
        GDEDataManager.SetInt("car1_Paint2_money", 50);

        GDECarData car = GDEDataExtensions.GetDataList<GDECarData>()[0];
        Assert.Equal("car1", car.Key);
        Assert.Equal("Coin", car.unLockItem.unlockType.Key);
        Assert.Equal(3, car.paint_list.Count);
        GDEItemData paint = car.paint_list[2];
        Assert.Equal(400, paint.money);
        Assert.False(paint.isunlcok);
        Assert.Equal(Color.blue, paint.paintcolor);
        Assert.Equal(50, car.paint_list[1].money);

        // The change must show in a fresh GetDataList call, so item setters write through to data
        // that later reads see.
        paint.isunlcok = true;
        Assert.True(GDEDataExtensions.GetDataList<GDECarData>()[0].paint_list[2].isunlcok);
    }

    [Fact]
    public void PlayerRecordIsSavedAndReadBackAfterRestart()
    {
        GDEUserDataData user = Main.Sington().GetUserData();
        // GetUserData hands back one cached object, so edits to it are edits to the saved record.
        Assert.Same(user, Main.Sington().GetUserData());
        Assert.Equal(500, user.money);
        // 500 default + 1000 earned - 200 spent gives the 1300 expected after the restart. The
        // direct field write must be saved as well.
        Main.EarnMoney(1000, true);
        user.money -= 200;
        user.nowlevel = 3;

        EngineLoop.Reset();
        user = Main.Sington().GetUserData();
        Assert.Equal(1300, user.money);
        Assert.Equal(3, user.nowlevel);
        Assert.Equal(5, user.maxPP);
        Assert.Equal("scene1", user.nowScene);

        // Resets only the money field: after the next restart money is back to 500 while nowlevel
        // keeps its saved 3.
        GDEDataManager.ResetToDefault("UserData", "money");
        EngineLoop.Reset();
        Assert.Equal(500, Main.Sington().GetUserData().money);
        Assert.Equal(3, Main.Sington().GetUserData().nowlevel);
    }

    [Fact]
    public void SkippingALevelUnlocksTheNextUntilThereIsNone()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("ingame");
        var skip = Make<WatchADsToSkipLevel>();
        // Starting at level 4, one skip saves level 5 and unlocks it.
        Main.Sington().GetUserData().nowlevel = 4;
        Assert.False(Main.Sington().GetNowLevelData(5).isunlock);

        skip.SuccessSkipLevel();
        Assert.Equal(5, Main.Sington().GetUserData().nowlevel);
        Assert.True(Main.Sington().GetNowLevelData(5).isunlock);

        // No level 6 exists, so a second skip leaves nowlevel at 5 and returns to Cover.
        Assert.Null(Main.Sington().GetNowLevelData(6));
        skip.SuccessSkipLevel();
        Assert.Equal(5, Main.Sington().GetUserData().nowlevel);
        Assert.Equal("Cover", Application.loadedLevelName);
    }

    [Fact]
    public void OfferIsForSaleUntilItsCarIsOwned()
    {
        var scroll = Make<SpecialOffserScroll>();
        List<GDESpecialOfferData> offers = GDEDataExtensions.GetDataList<GDESpecialOfferData>();
        GDESpecialOfferData offer = offers[0];
        // An item taken from a second GetDataList call is found at index 1, so both lists hold the
        // same items or items that compare equal.
        Assert.Equal(1, offers.GetElementIndex(GDEDataExtensions.GetDataList<GDESpecialOfferData>()[1]));
        GDEUnLockItemData carItem = offer.items[1];
        Assert.True(Main.CheckUnlockItemsAvailable(carItem));
        Assert.True(scroll.CheckAvailable(offer));

        // Owning the offer's car (car5) makes the whole offer unavailable, even though items[0] is
        // still for sale on its own. The offer's available flag is saved false as well.
        scroll.RewardItem(scroll, carItem);
        Assert.True(GDEDataExtensions.TryGetCustom<GDECarData>("car5").isunlcok);
        Assert.False(Main.CheckUnlockItemsAvailable(carItem));
        Assert.True(Main.CheckUnlockItemsAvailable(offer.items[0]));
        Assert.False(scroll.CheckAvailable(offer));
        Assert.False(GDEDataExtensions.GetDataList<GDESpecialOfferData>()[0].available);
    }

    [Fact]
    public void RemoveAdIsForSaleUntilAdsAreRemoved()
    {
        GDEUnLockItemData removeAd = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("removead");
        Assert.True(Main.CheckUnlockItemsAvailable(removeAd));
        PlayerPrefs.SetInt(Main.RemoveAdPrefsKey, 1);
        Assert.False(Main.CheckUnlockItemsAvailable(removeAd));
        // "car1" is a car record, not an unlock item, so asking for it as GDEUnLockItemData gives
        // null.
        Assert.Null(GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("car1"));
    }
}
