/*
 * Lists the skins of the garage's current car in a scroller, as back-to-back copies made
 * dataNumberMuti times, and renders each as a CarItemsView. Every cell gets its skin index and the
 * Garage. JumpTo scrolls to a skin by that index, and FreshView refills the list from the current
 * car.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using EnhancedUI;
/// <summary>
/// 滚动条皮肤控制器
/// </summary>
public class SkinItemControl : MonoBehaviour,IEnhancedScrollerDelegate {

    /// <summary>
    /// JumpTo skips, and FreshView does not refill, while this is null.
    /// </summary>
    private SmallList<GameDataEditor.GDEItemData> _data;
    // 传入滚动条
    public EnhancedScroller scroller;
    // 滚动条内物体
    public EnhancedScrollerCellView cellViewPrefab;
    // 引用车库
    public Garage garage;
    public float CellViewSize = 113f;
    // 开始加载数据
    void Start()
    {
        scroller.Delegate = this;
        LoadData();
    }
    /// <summary>
    /// 加载数据
    /// </summary>
    private void LoadData()
    {
        _data = new SmallList<GameDataEditor.GDEItemData>();
        for (int m = 0; m < scroller.dataNumberMuti; m++)
        {
            for (int i = 0; i < garage.cars[garage.nowCar].skin_list.Count; i++)
            {
                _data.Add(garage.cars[garage.nowCar].skin_list[i]);
            }
        }

        scroller.ReloadData();

    }
    /// <summary>
    /// 滚动条跳转
    /// </summary>
    /// <param name="item_i"></param>
    public void JumpTo(int item_i)
    {
        if (_data != null)
        {
            // With 5 skins, item 0 gives 0 - 2 + 5 = 3, two cells before skin 0 in the second
            // copy.
            scroller.JumpToDataIndex(item_i - 2 + _data.Count / scroller.dataNumberMuti, 0, 0, true, EnhancedScroller.TweenType.immediate);
        }
    }
    /// <summary>
    /// 刷新数据
    /// </summary>
    /// <param name="reloadData"></param>
    public void FreshView(bool reloadData = false)
    {
        if (_data != null)
        {
            _data.Clear();
            for (int m = 0; m < scroller.dataNumberMuti; m++)
            {
                for (int i = 0; i < garage.cars[garage.nowCar].skin_list.Count; i++)
                {
                    _data.Add(garage.cars[garage.nowCar].skin_list[i]);
                }
            }
        }
        if (reloadData)
        {
            // ReloadData rebuilds the cells from the new list; without it, only the visible cells
            // are redrawn.
            scroller.ReloadData();
        }
        scroller.RefreshActiveCellViews();
    }
    #region IEnhancedScrollerDelegate
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return CellViewSize;
    }
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The prefab must carry a CarItemsView whose type is skin, since its ItemType is not set
        // here and it picks the garage callback.
        var cellView = scroller.GetCellView(cellViewPrefab) as CarItemsView;

        cellView.name = "Cell_" + dataIndex + "_" + dataIndex % (_data.Count / scroller.dataNumberMuti);

        cellView.number = dataIndex % (_data.Count / scroller.dataNumberMuti);

        cellView.parentEnhancedScroller = scroller;
        cellView.garage = this.garage;
        cellView.SetData(_data[dataIndex]);

        return cellView;
    }
    #endregion
}
