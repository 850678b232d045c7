/*
 * Supplies a garage scroller with the current car's wheels, repeated dataNumberMuti times for
 * wrapping, and shows each through a CarItemsView that knows its wheel index and the Garage.
 * JumpTo scrolls to a wheel by index, and FreshView refills the list from the selected car.
 */
using UnityEngine;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;

public class WheelItemControl : MonoBehaviour, IEnhancedScrollerDelegate
{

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
    /// Reads garage.nowCar at call time, so the Garage must already have its cars and selection
    /// when Start runs.
    /// </summary>
    private void LoadData()
    {
        _data = new SmallList<GameDataEditor.GDEItemData>();
        for (int m = 0; m < scroller.dataNumberMuti; m++)
        {
            for (int i = 0; i < garage.cars[garage.nowCar].wheel_list.Count; i++)
            {
                _data.Add(garage.cars[garage.nowCar].wheel_list[i]);
            }
        }
        scroller.ReloadData();
    }
    public void JumpTo(int item_i)
    {
        if (_data != null)
        {
            // Second-copy target: with 3 wheels, item 2 gives 2 - 2 + 3 = 3.
            scroller.JumpToDataIndex(item_i - 2 + _data.Count / scroller.dataNumberMuti, 0, 0, true, EnhancedScroller.TweenType.immediate);
        }
    }
    public void FreshView(bool reloadData = false)
    {
        if (_data != null)
        {
            _data.Clear();
            for (int m = 0; m < scroller.dataNumberMuti; m++)
            {
                for (int i = 0; i < garage.cars[garage.nowCar].wheel_list.Count; i++)
                {
                    _data.Add(garage.cars[garage.nowCar].wheel_list[i]);
                }
            }

        }
        if (reloadData)
        {
            scroller.ReloadData();
        }
        scroller.RefreshActiveCellViews();
    }
    #region IEnhancedScrollerDelegate
    /// <summary>
    /// Counts every copy, so 3 wheels with a multiplier of 3 report 9 cells.
    /// </summary>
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
        var cellView = scroller.GetCellView(cellViewPrefab) as CarItemsView;

        cellView.name = "Cell_" + dataIndex + "_" + dataIndex % (_data.Count / scroller.dataNumberMuti);

        // Wraps each copy back to 0: 3 wheels and dataIndex 7 give 1, and the name records both as
        // Cell_7_1.
        cellView.number = dataIndex % (_data.Count / scroller.dataNumberMuti);

        cellView.parentEnhancedScroller = scroller;
        cellView.garage = this.garage;
        cellView.SetData(_data[dataIndex]);

        return cellView;
    }
    #endregion
}
