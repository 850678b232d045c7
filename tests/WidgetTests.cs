/*
 * Tests the widget stack by building Unity objects with Make, running frames and checking what the
 * manager reports. The cases cover a button that opens and closes a panel, pushes that hide the
 * panel below and pops that bring it back, pooled reuse of a closed panel, a cache button that
 * empties and then refills the stack, and alphabetical sorting in a widget database.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WidgetTests : GameTest
{
    static WidgetManager Manager()
    {
        return Make<WidgetManager>("Canvas");
    }

    [Fact]
    public void WidgetButtonClickOpensPanelAndSecondClickClosesIt()
    {
        var manager = Manager();
        var button = Make<Button>("DailyButton");
        button.gameObject.AddComponent<WidgetButton>().button = button;
        Frames(1);

        button.onClick.Invoke();
        var panel = manager.GetTopWidget();
        Assert.Equal(WidgetName.DailyPanel, panel.Id);
        Assert.True(panel.gameObject.activeInHierarchy);

        button.onClick.Invoke();
        Assert.Equal(0, manager.nowStackSize);
        // Unity's overloaded == makes a destroyed object compare equal to null, so this checks
        // that the panel was destroyed and not kept in a pool.
        Assert.True(panel == null);
    }

    [Fact]
    public void PushingOverHidesPanelBelowAndPopShowsIt()
    {
        var manager = Manager();
        // With these flags, pushing shop on top deactivates daily and makes it non-interactable.
        var daily = manager.Push(WidgetName.DailyPanel, true, false, false, false);
        var shop = manager.Push(WidgetName.ShopPanle, true, false, false, false);
        Assert.False(daily.gameObject.activeSelf);
        Assert.False(daily.CanvasGroup.interactable);

        manager.Pop(true);
        Assert.True(daily.gameObject.activeSelf);
        Assert.True(daily.CanvasGroup.interactable);
        Assert.Same(daily, manager.GetTopWidget());
        // The shop panel is pooled: closed but kept for the next push.
        Assert.False(shop == null);
        Assert.False(shop.gameObject.activeSelf);
        // Pushing an id that is held in the pool returns the same instance instead of creating a
        // new one.
        Assert.Same(shop, manager.Push(WidgetName.ShopPanle, true, true, true, false));
    }

    [Fact]
    public void StashThenRestoreGivesSameStack()
    {
        var manager = Manager();
        var button = Make<Button>("CacheButton");
        button.gameObject.AddComponent<WidgetPopAndCacheButton>().button = button;
        Frames(1);
        manager.Push(WidgetName.DailyPanel, true, true, false, false);
        manager.Push(WidgetName.ShopPanle, true, true, false, false);

        // The first click moves both widgets into the static cache, and the second click pushes
        // them back.
        button.onClick.Invoke();
        Assert.Equal(0, manager.nowStackSize);
        Assert.Equal(2, WidgetPopAndCacheButton.cacheWidgetCount);

        button.onClick.Invoke();
        Assert.Equal(0, WidgetPopAndCacheButton.cacheWidgetCount);
        Assert.Equal(2, manager.nowStackSize);
        // Index 0 is the top of the stack, so shop, which was pushed last, comes back on top.
        Assert.Equal(WidgetName.ShopPanle, manager.GetWidget(0).Id);
        var below = manager.GetWidget(1);
        Assert.Equal(WidgetName.DailyPanel, below.Id);
        Assert.True(below.gameObject.activeSelf);
        Assert.False(below.CanvasGroup.interactable);
    }

    [Fact]
    public void SortAlphabeticallyOrdersByName()
    {
        var db = ScriptableObject.CreateInstance<WidgetDatabase>();
        db.Add(new WidgetData { Id = WidgetName.ShopPanle });
        db.Add(new WidgetData { Id = WidgetName.DailyPanel });
        // DailyPanel was added second but sorts by name to index 0, ahead of ShopPanle.
        db.SortAlphabeticallyAtoZ();
        Assert.Equal(WidgetName.DailyPanel, db.GameUI(0).Id);
        Assert.Equal(WidgetName.ShopPanle, db.GameUI(1).Id);
    }
}
