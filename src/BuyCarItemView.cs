/*
 * Displays one car in the buy-car scroller. SetData stores the car record and redraws its icon,
 * lock overlay and gift marker. A click scrolls the list to this car and, once the tween ends,
 * reports the car's index to the garage.
 */
using UnityEngine;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
/// <summary>
/// 购买车滚动条内物体
/// </summary>
public class BuyCarItemView : EnhancedScrollerCellView {

    private GameDataEditor.GDECarData _data;
    // 汽车预览
    public Image view;
    public GameObject lockObj;
    public GameObject giftImage;
    public Garage garage;
    public int number;
    private int _number;

    /// <summary>
    /// 传入数据后刷新显示
    /// </summary>
    /// <param name="data"></param>
    public void SetData(GameDataEditor.GDECarData data)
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
        // Icons are numbered from 1, so car number 0 loads Icon/CarIcons/1; SetNativeSize then
        // resizes the image to that sprite.
        view.overrideSprite = Resources.Load<Sprite>("Icon/CarIcons/" + (_data.number + 1));
        view.SetNativeSize();

        if (_data.unLockItem.unlockType.Key == "Gift")
        {
            giftImage.SetActive(true);
        }
        else
        {
            giftImage.SetActive(false);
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
        // Starts the scroller centerNumber cells before the clicked one, and a negative start
        // wraps around the repeated list: dataIndex 1 with centerNumber 2 and 15 cells gives 14.
        int jumpIndex = dataIndex - parentEnhancedScroller.centerNumber;
        if (jumpIndex < 0)
        {
            jumpIndex = dataIndex - parentEnhancedScroller.centerNumber + parentEnhancedScroller.NumberOfCells;
        }
        // number is rewritten whenever the scroller reuses this view, so the clicked value is kept
        // here for JumpOver.
        this._number = this.number;
        parentEnhancedScroller.JumpToDataIndex(jumpIndex, 0, 0, true, EnhancedScroller.TweenType.linear, 0.2f, JumpOver);

    }
    public void JumpOver()
    {
        garage.BuyCarDragEnd(this._number);
    }
}
