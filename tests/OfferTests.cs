/*
 * Tests the first-purchase menu and the rotating special offer against game data read through
 * GDEDataExtensions. MakeMenu and MakeSpecialOffer build their object inactive, assign every
 * reference, then activate it and run one frame, so the component starts with its wiring in place.
 * Purchases go through buy-button clicks. Until Store.AnswerPaidForTest(true) is called, a click
 * changes neither money nor unlocks. The special-offer tests reset SpecialOffserScroll.hasInit
 * first, because rotation state set through that class outlives a destroyed instance.
 */
using System.Linq;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OfferTests : GameTest
{
    /// <summary>
    /// perPage becomes elementCountPerPage; with 1, every offer is its own page, so the page count
    /// equals the item count.
    /// </summary>
    FirstPurchaseControl MakeMenu(int perPage)
    {
        // The object stays inactive while its fields are set and is activated only after the item
        // prefab exists.
        var go = new GameObject("FirstPurchase");
        go.SetActive(false);
        var control = go.AddComponent<FirstPurchaseControl>();
        var fill = go.AddComponent<FirstPurchaseFill>();
        control.selectType1 = go.AddComponent<SelectType1>();
        control.leftButton = new GameObject("Left").AddComponent<Button>();
        control.rightButton = new GameObject("Right").AddComponent<Button>();
        control.purchaseFill = fill;
        fill.pageSelect = control.selectType1;
        fill.elementCountPerPage = perPage;
        fill.itemParent = new GameObject("Items").transform;
        fill.itemParent.SetParent(go.transform);
        // The prefab template sits under itemParent and carries the Button that each created offer
        // exposes as buyButton.
        var prefab = new GameObject("Item");
        prefab.transform.SetParent(fill.itemParent);
        fill.itemPrefab = prefab.AddComponent<FirstPurchaseItem>();
        fill.itemPrefab.buyButton = prefab.AddComponent<Button>();
        go.SetActive(true);
        Frames(1);
        return control;
    }

    /// <summary>
    /// Picks the created offer whose data has the given itemType key; First throws if the menu made
    /// no such offer.
    /// </summary>
    static FirstPurchaseItem Offer(FirstPurchaseControl menu, string type)
    {
        return menu.purchaseFill.itemButtons.First(b => b.item.itemType.Key == type);
    }

    [Fact]
    public void CreateItemsLeavesOutNegativeOrdersSortsTheRestAndPagesStopAtTheEnds()
    {
        var menu = MakeMenu(1);
        var items = menu.purchaseFill.items;
        var all = GDEDataExtensions.GetDataList<GDEUnLockItemData>();

        // Offers with a negative firstPurchaseListOrder are left out. The rest must be sorted
        // ascending, and the buttons must follow that same order.
        Assert.Equal(all.Count(d => d.firstPurchaseListOrder >= 0), items.Count);
        Assert.True(items.Count > 1 && items.Count < all.Count);
        Assert.Equal(items.Select(d => d.firstPurchaseListOrder).OrderBy(o => o), items.Select(d => d.firstPurchaseListOrder));
        Assert.Equal(items.Select(d => d.Key), menu.purchaseFill.itemButtons.Select(b => b.item.Key));

        // On the first page only right is usable. After Count-1 clicks on right the last page
        // disables right, and one step back enables it again.
        Assert.False(menu.leftButton.interactable);
        Assert.True(menu.rightButton.interactable);
        for (int i = 1; i < items.Count; i++) menu.rightButton.onClick.Invoke();
        Assert.True(menu.leftButton.interactable);
        Assert.False(menu.rightButton.interactable);
        menu.leftButton.onClick.Invoke();
        Assert.True(menu.rightButton.interactable);
    }

    [Fact]
    public void CashPackOfferAddsItsCoinsOnlyWhenPaid()
    {
        var menu = MakeMenu(4);
        var offer = Offer(menu, "CashPack");
        int money = Main.Sington().GetUserData().money;

        // With no paid answer from the store, the click must add no coins.
        offer.buyButton.onClick.Invoke();
        Assert.Equal(money, Main.Sington().GetUserData().money);

        Store.AnswerPaidForTest(true);
        offer.buyButton.onClick.Invoke();
        Assert.Equal(money + offer.item.coin, Main.Sington().GetUserData().money);
    }

    [Fact]
    public void PaidCarOfferUnlocksItsCar()
    {
        var menu = MakeMenu(4);
        var offer = Offer(menu, "Vehicle");
        // The car to check is the one whose unLockItem key matches the offer's item.
        string carKey = GDEDataExtensions.GetDataList<GDECarData>().First(c => c.unLockItem.Key == offer.item.Key).Key;

        Store.AnswerPaidForTest(true);
        offer.buyButton.onClick.Invoke();

        Assert.True(GDEDataExtensions.TryGetCustom<GDECarData>(carKey).isunlcok);
    }

    [Fact]
    public void FirstPurchaseButtonsHideOnceEveryOfferIsBoughtAndABoughtOfferSkipsTheStore()
    {
        var menu = MakeMenu(4);
        // Both check buttons are created and given 40 frames before any purchase, so the test sees
        // them hide in response to the purchases.
        var buttons = new[] { Make<FirstPurchaseCheckButton>(), Make<FirstPurchaseCheckButton>() };
        Frames(40);
        Store.AnswerPaidForTest(true);
        foreach (var offer in menu.purchaseFill.itemButtons) offer.buyButton.onClick.Invoke();

        Assert.All(buttons, b => Assert.False(b.gameObject.activeSelf));
        int money = Main.Sington().GetUserData().money;
        // Once an offer is bought, clicking it again goes past the store and adds no coins, even
        // though the store still answers paid.
        Offer(menu, "CashPack").buyButton.onClick.Invoke();
        Assert.Equal(money, Main.Sington().GetUserData().money);
    }

    SpecialOffserScroll MakeSpecialOffer()
    {
        var go = new GameObject("SpecialOffer");
        go.SetActive(false);
        var s = go.AddComponent<SpecialOffserScroll>();
        var unlock = new GameObject("Unlock");
        unlock.transform.SetParent(go.transform);
        s.unlockPanel = unlock.AddComponent<UnlockTypePanel>();
        s.unlockPanel.buyButton = unlock.AddComponent<Button>();
        s.oldPrice = new GameObject("Old").AddComponent<Text>();
        s.persentPrice = new GameObject("Save").AddComponent<Text>();
        s.waitingTimeRemain = new GameObject("Wait").AddComponent<Text>();
        s.showingTimeRemains.Add(new GameObject("Show").AddComponent<Text>());
        s.specialTimerRoot = new GameObject("Timer");
        s.specialItemsPanelRoot = new GameObject("Panel");
        s.specialItemsPanelRoot.AddComponent<UITween>();
        // Layouts are added for 4, 3, 2 and 1 icons in that order. Each has 4 connectors and 4
        // texts but only n icons, so layouts[0] has four icon slots and layouts[3] has one.
        for (int n = 4; n >= 1; n--)
        {
            var layout = new SpecialOffserScroll.ItemsLayout { layoutRoot = new GameObject("Layout" + n) };
            for (int i = 0; i < 4; i++)
            {
                if (i < n) layout.iconImages.Add(new GameObject("Icon").AddComponent<ImageSpriteSizeSetter>());
                layout.itemConnectors.Add(new GameObject("Plus"));
                layout.itemTexts.Add(new GameObject("Text").AddComponent<Text>());
            }
            s.layouts.Add(layout);
        }
        go.SetActive(true);
        Frames(1);
        return s;
    }

    [Fact]
    public void SetItemLayoutUsesTheLayoutWithOneSlotPerIconAndShowsTheSaving()
    {
        // Clearing hasInit makes the new instance start a fresh rotation instead of resuming the
        // previous one.
        SpecialOffserScroll.hasInit = false;
        var s = MakeSpecialOffer();
        var offer = GDEDataExtensions.TryGetCustom<GDESpecialOfferData>("offer2");
        offer.items.RemoveAt(1); // leaves the 4.99 cash pack

        s.SetItemLayout(offer);

        // Exactly one layout root must be active, and for a one-item offer it is the one with a
        // single icon.
        var shown = s.layouts.Single(l => l.layoutRoot.activeSelf);
        Assert.Single(shown.iconImages);
        Assert.Equal(offer.items[0].info, shown.itemTexts[0].text);
        Assert.Equal("$4.99", s.oldPrice.text);
        Assert.Equal("81% Save", s.persentPrice.text);
    }

    [Fact]
    public void RotationSwitchesBetweenShowingAndWaitingAndResumesTheStoredDeadline()
    {
        SpecialOffserScroll.hasInit = false;
        var s = MakeSpecialOffer();
        // A fresh rotation starts in the showing phase with its timer visible.
        Assert.True(s.inShowing && s.specialTimerRoot.activeSelf);

        // One frame past showTime switches to waiting and hides the timer; nextTargetTime then
        // holds the waiting deadline.
        Frames(1, s.showTime + 1);
        Assert.False(s.inShowing || s.specialTimerRoot.activeSelf);
        float deadline = s.nextTargetTime;

        // hasInit is left set here, so the rebuilt instance must resume the same deadline and
        // offer, still waiting.
        Object.Destroy(s.gameObject);
        var again = MakeSpecialOffer();
        Assert.Equal(deadline, again.nextTargetTime);
        Assert.Equal(s.currentOffsetData.Key, again.currentOffsetData.Key);
        Assert.False(again.inShowing);

        // Passing waitTime switches back to showing.
        Frames(1, again.waitTime + 1);
        Assert.True(again.inShowing && again.specialTimerRoot.activeSelf);
    }

    [Fact]
    public void PaidSpecialOfferGrantsEveryBundledItemAndMovesOn()
    {
        SpecialOffserScroll.hasInit = false;
        var s = MakeSpecialOffer();
        var offer = s.specialOfferList[0]; // 1000 and 6000 coins and car5
        s.SetTargetOfferData(offer);
        int money = Main.Sington().GetUserData().money;

        s.unlockPanel.buyButton.onClick.Invoke();
        Assert.Equal(money, Main.Sington().GetUserData().money);

        Store.AnswerPaidForTest(true);
        s.unlockPanel.buyButton.onClick.Invoke();

        // 7000 is the two bundled coin amounts added together, and the bundled car is unlocked
        // too.
        Assert.Equal(money + 7000, Main.Sington().GetUserData().money);
        Assert.True(GDEDataExtensions.TryGetCustom<GDECarData>("car5").isunlcok);
        // A paid purchase moves the rotation on to another offer and leaves the showing phase.
        Assert.NotSame(offer, s.currentOffsetData);
        Assert.False(s.inShowing);
    }

    [Fact]
    public void RotationStartsAtTheFirstOfferAndMovesToTheNextOpenOne()
    {
        SpecialOffserScroll.hasInit = false;
        var s = MakeSpecialOffer();
        var offers = s.specialOfferList;
        // The rotation begins at the first offer and advances to the next one after showTime.
        Assert.Same(offers[0], s.currentOffsetData);

        Frames(1, s.showTime + 1);
        Assert.Same(offers[1], s.currentOffsetData);
        // Unlocking car5 and car2 closes the offers that grant them, so the next pick skips ahead
        // to offers[2].
        GDEDataExtensions.TryGetCustom<GDECarData>("car5").isunlcok = true;
        GDEDataExtensions.TryGetCustom<GDECarData>("car2").isunlcok = true;
        Frames(1, s.waitTime + 1);
        Frames(1, s.showTime + 1);
        Assert.Same(offers[2], s.currentOffsetData);
    }

    [Fact]
    public void RotationShowsTheCurrentOfferAgainWhenItIsTheOnlyOneOpen()
    {
        SpecialOffserScroll.hasInit = false;
        // With car5 and car2 unlocked before start, offers[2] is the only open offer, so the
        // rotation starts there. After showTime it keeps that same offer and only switches to
        // waiting.
        GDEDataExtensions.TryGetCustom<GDECarData>("car5").isunlcok = true;
        GDEDataExtensions.TryGetCustom<GDECarData>("car2").isunlcok = true;
        var s = MakeSpecialOffer();
        var offer3 = s.specialOfferList[2];
        Assert.Same(offer3, s.currentOffsetData);
        Assert.True(s.inShowing);

        Frames(1, s.showTime + 1);
        Assert.Same(offer3, s.currentOffsetData);
        Assert.False(s.inShowing);
    }
}
