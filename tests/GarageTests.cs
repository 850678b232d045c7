/*
 * Tests the garage screen: the scrolling car list, the paint, wheel and skin lists, and buying a
 * locked paint with coins or an ad. MakeGarage gives a Garage with a "Body" renderer, and Prefab
 * builds an inactive cell view whose view, lock and gift children are linked. CarList and
 * ItemLists wire controls and garage to each other. LockedPaintCell picks the first car with a
 * priced locked paint, centres that paint and returns its cell. The tests click cells, answer the
 * WatchAdToUnlockItem prompt and check money, unlock flags, lock icons, the car colour and the
 * saved record.
 */
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
    static Garage MakeGarage()
    {
        var g = Make<Garage>();
        g.carRenderer = Make<Renderer>("Body");
        return g;
    }

    // A cell prefab as the scene holds it: inactive, with its icon and lock inside.
    static T Prefab<T>() where T : EnhancedScrollerCellView
    {
        var go = new GameObject(typeof(T).Name);
        // Inactive like a scene prefab, so the template's own start-up never runs; only the views
        // the scrollers show are checked.
        go.SetActive(false);
        var v = go.AddComponent<T>();
        var img = new GameObject("view").AddComponent<Image>();
        var lk = new GameObject("lock");
        var gift = new GameObject("gift");
        img.transform.SetParent(go.transform);
        lk.transform.SetParent(go.transform);
        gift.transform.SetParent(go.transform);
        var b = v as BuyCarItemView;
        if (b != null) { b.view = img; b.lockObj = lk; b.giftImage = gift; }
        var c = v as CarItemsView;
        // All three lists share this one paint-typed prefab, as ItemLists assigns it to each.
        if (c != null) { c.view = img; c.lockObj = lk; c.type = CarItemsView.ItemType.paint; }
        return v;
    }

    static BuyCarControl CarList(Garage g)
    {
        var c = Make<BuyCarControl>();
        c.scroller = Make<EnhancedScroller>();
        c.cellViewPrefab = Prefab<BuyCarItemView>();
        c.garage = g;
        // Linked both ways, so the control can reach the garage and the garage can reach its car
        // list.
        g.buyCarControl = c;
        return c;
    }

    // The paint, wheel and skin lists of the shown car, as the garage scene holds them.
    static void ItemLists(Garage g)
    {
        var p = g.paintItemControl = Make<PaintItemControl>();
        var w = g.wheelItemControl = Make<WheelItemControl>();
        var s = g.skinItemControl = Make<SkinItemControl>();
        p.garage = w.garage = s.garage = g;
        p.scroller = Make<EnhancedScroller>(); w.scroller = Make<EnhancedScroller>(); s.scroller = Make<EnhancedScroller>();
        p.cellViewPrefab = w.cellViewPrefab = s.cellViewPrefab = Prefab<CarItemsView>();
    }

    // Shows the paint list of a car that has a locked paint with a price, that paint centred.
    static CarItemsView LockedPaintCell(out Garage g)
    {
        g = MakeGarage();
        // FindIndex gives -1 when no car has a priced locked paint; the assert stops the test
        // there instead of indexing with -1.
        g.nowCar = g.cars.FindIndex(car => car.paint_list.Exists(p => !p.isunlcok && p.money > 0));
        Assert.True(g.nowCar >= 0);
        ItemLists(g);
        var pc = g.paintItemControl;
        Frames(1);
        var paints = g.cars[g.nowCar].paint_list;
        pc.JumpTo(paints.FindIndex(p => !p.isunlcok && p.money > 0));
        // centerNumber indexes ActiveCellViews, so this is the cell shown in the middle after
        // JumpTo.
        var cell = (CarItemsView)pc.scroller.ActiveCellViews[pc.scroller.centerNumber];
        Assert.False(cell._data.isunlcok);
        return cell;
    }

    static int Money
    {
        get { return Main.Sington().GetUserData().money; }
        set { Main.Sington().GetUserData().money = value; }
    }

    [Fact]
    public void CarListHoldsTheCopiesAndAClickSelectsTheCar()
    {
        var g = MakeGarage();
        var s = CarList(g).scroller;
        Frames(1);
        // The list repeats the cars dataNumberMuti times, so, for example, 4 cars and a factor of
        // 3 give 12 cells.
        Assert.Equal(g.cars.Count * s.dataNumberMuti, s.NumberOfCells);
        for (int i = 0; i < s.ActiveCellViews.Count; i++)
        {
            var v = (BuyCarItemView)s.ActiveCellViews[i];
            // The number of every copy indexes g.cars, and the lock icon must show exactly when
            // that car is locked.
            Assert.Equal(!g.cars[v.number].isunlcok, v.lockObj.activeSelf);
        }
        // The cell right of centre must hold a different car; after a click and 20 frames, that
        // car must be selected and centred.
        var cell = (BuyCarItemView)s.ActiveCellViews[s.centerNumber + 1];
        int number = cell.number;
        Assert.NotEqual(g.nowCar, number);
        cell.OnClick();
        Frames(20);
        Assert.Equal(number, g.nowCar);
        Assert.Equal(number, ((BuyCarItemView)s.ActiveCellViews[s.centerNumber]).number);
    }

    [Fact]
    public void AnotherCarShowsItsFirstItems()
    {
        var g = MakeGarage();
        var s = CarList(g).scroller;
        ItemLists(g);
        Frames(1);
        // The paint is changed before switching cars, so the colour checked afterwards must come
        // from the new car's first paint.
        g.PaintDragEnd(1);
        var cell = (BuyCarItemView)s.ActiveCellViews[s.centerNumber + 1];
        var car = g.cars[cell.number];
        cell.OnClick();
        Frames(20);
        Assert.Equal(car.paint_list[0].paintcolor, g.carRenderer.material.color);
        Assert.Equal(new[] { car.wheel_list[0].resouce, car.skin_list[0].resouce }, new[] { g.nowWheel, g.nowSkin });
    }

    [Fact]
    public void JumpToCentresEveryCar()
    {
        var g = MakeGarage();
        var c = CarList(g);
        Frames(1);
        for (int i = 0; i < g.cars.Count; i++)
        {
            c.JumpTo(i);
            Assert.Equal(i, ((BuyCarItemView)c.scroller.ActiveCellViews[c.scroller.centerNumber]).number);
        }
    }

    [Fact]
    public void PaintClickColoursTheCar()
    {
        Garage g;
        var cell = LockedPaintCell(out g);
        cell.OnClick();
        Assert.Equal(cell._data.paintcolor, g.carRenderer.material.color);
    }

    [Fact]
    public void LockedPaintBoughtWithEnoughCoins()
    {
        var cell = LockedPaintCell(out _);
        var paint = cell._data;
        // Five coins over the price: accepting the prompt must leave exactly 5, unlock the paint,
        // hide its lock icon and store the unlock in the record under paint.Key.
        Money = paint.money + 5;
        cell.OnClick();
        var prompt = Object.FindObjectOfType<WatchAdToUnlockItem>();
        Assert.Equal(paint.money.ToString(), prompt.price);
        prompt.Yes();
        Assert.Equal(5, Money);
        Assert.True(paint.isunlcok);
        Assert.False(cell.lockObj.activeSelf);
        Assert.True(GDEDataExtensions.TryGetCustom<GDEItemData>(paint.Key).isunlcok);
    }

    [Fact]
    public void TooFewCoinsOpensTheCashDialog()
    {
        var cell = LockedPaintCell(out _);
        // One coin short: accepting must open the cash dialog and leave money, the unlock flag and
        // the lock icon unchanged.
        Money = cell._data.money - 1;
        cell.OnClick();
        Object.FindObjectOfType<WatchAdToUnlockItem>().Yes();
        Assert.NotNull(Object.FindObjectOfType<InfoWindowsCtrl>());
        Assert.Equal(cell._data.money - 1, Money);
        Assert.False(cell._data.isunlcok);
        Assert.True(cell.lockObj.activeSelf);
    }

    [Fact]
    public void AdUnlocksThePaintFree()
    {
        var cell = LockedPaintCell(out _);
        // With zero coins, the ad path must still unlock the paint, spend nothing, show one ad and
        // close the prompt.
        Money = 0;
        cell.OnClick();
        Object.FindObjectOfType<WatchAdToUnlockItem>().WatchAd();
        Assert.Equal(1, RewardedAds.ShownCount);
        Assert.True(cell._data.isunlcok);
        Assert.Equal(0, Money);
        Assert.Null(Object.FindObjectOfType<WatchAdToUnlockItem>());
    }
}
