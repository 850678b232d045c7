/*
 * Displays one paint, wheel or skin choice in a garage scroller and handles buying it. SetData
 * stores the item and redraws it: paint items tint the image with the paint colour, and the others
 * load a sprite from Icon/. A click always previews the item by posting a change notification, and
 * for a locked item it also opens an unlock prompt whose answers lead to BuyYes, which pays with
 * cash, or WatchBuyOk, which unlocks at no cost. OnClick_Jump scrolls the clicked cell into place
 * and hands its index to the matching garage method.
 */
using UnityEngine;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
/// <summary>
/// 滚动条内物体
/// </summary>
public class CarItemsView : EnhancedScrollerCellView {
    /// <summary>
    /// Set on the prefab, not by the scroller controllers; it picks the preview, the prompt text,
    /// the notification name and the garage callback.
    /// </summary>
    public enum ItemType
    {
        wheel,paint,skin,
    }
    public GameDataEditor.GDEItemData _data;
    // 预览
    public Image view;
    public GameObject lockObj;
    public ItemType type;
    public Garage garage;
    public int number;
    private int _number;

    /// <summary>
    /// 传入数据后刷新显示
    /// </summary>
    /// <param name="data"></param>
    public void SetData(GameDataEditor.GDEItemData data)
    {
        this._data = data;
        RefreshCellView();
    }
    /// <summary>
    /// 刷新显示
    /// </summary>
    public override void RefreshCellView()
    {
        SetLock(!_data.isunlcok);
        if (type == ItemType.paint)
        {
            view.color = _data.paintcolor;
        }
        else
        {
            view.overrideSprite = Resources.Load<Sprite>("Icon/" + _data.icon);
        }
    }
    /// <summary>
    /// 设置是否解锁
    /// </summary>
    /// <param name="isLock"></param>
    public void SetLock(bool isLock = true)
    {
        lockObj.SetActive(isLock);
    }
    /// <summary>
    /// 点击按钮
    /// </summary>
    public void OnClick()
    {
        if (_data.isunlcok)
        {
            WatchAdToUnlockItem.CloseInfo();
        }
        else
        {
            // The last two strings match the names of BuyYes and WatchBuyOk below, which this
            // class never calls directly.
            if (type == ItemType.paint)
            {
                WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this paint?", _data.money.ToString(), "BuyYes", "WatchBuyOk");
            }
            if (type == ItemType.wheel)
            {
                WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this tyre?", _data.money.ToString(), "BuyYes", "WatchBuyOk");
            }
            if (type == ItemType.skin)
            {
                WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this skin?", _data.money.ToString(), "BuyYes", "WatchBuyOk");
            }

        }
        // Runs for locked items too, so the choice is previewed before it is bought.
        ChangeData();
    }
    /// <summary>
    /// 点击确认更改车的数据
    /// </summary>
    private void ChangeData()
    {
        if (type == ItemType.paint)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeColor");
        }
        if (type == ItemType.wheel)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeWheel");
        }
        if (type == ItemType.skin)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeSkin");
        }
    }
    private void WatchBuyOk()
    {
        _data.isunlcok = true;
        SetLock(false);
        ChangeData();
        MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);
    }
    private void BuyYes()
    {
        // A price equal to the balance is accepted: with 300 cash and a 300 price, cash drops to 0
        // and the item unlocks. Otherwise a cash prompt offers GoShop, with OnClick named as its
        // other action.
        if (Main.Sington().GetUserData().money >= this._data.money)
        {
            Main.Sington().GetUserData().money -= this._data.money;
            _data.isunlcok = true;
            SetLock(false);
            ChangeData();
            MasterAudio.PlaySound("Buy", 1, null, 0f, null);
        }
        else
        {
            InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop", false, "OnClick", string.Empty);
        }

    }
    private void GoShop()
    {
        wSingleton<milaTor.Widget.WidgetManager>.Instance.Push(milaTor.Widget.WidgetName.ShopPanle, true, false, false, false);
    }
    /// <summary>
    /// 点击按钮
    /// </summary>
    public void OnClick_Jump()
    {
        int jumpIndex = dataIndex - parentEnhancedScroller.centerNumber;
        if (jumpIndex < 0)
        {
            jumpIndex = dataIndex - parentEnhancedScroller.centerNumber + parentEnhancedScroller.NumberOfCells;
        }
        // number is reassigned whenever the scroller reuses this view, so the clicked value is
        // kept for JumpOver.
        this._number = this.number;
        parentEnhancedScroller.JumpToDataIndex(jumpIndex, 0, 0, true, EnhancedScroller.TweenType.linear, 0.2f, JumpOver);

    }
    public void JumpOver()
    {
        if (type == ItemType.paint)
        {
            garage.PaintDragEnd(this._number);
        }
        if (type == ItemType.wheel)
        {
            garage.WheelDragEnd(this._number);
        }
        if (type == ItemType.skin)
        {
            garage.SkinDragEnd(this._number);
        }
    }
}
