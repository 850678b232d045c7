using UnityEngine;
using EnhancedUI.EnhancedScroller;
/// <summary>
/// 购买车Panel控制
/// </summary>
public class BuyCarControl : MonoBehaviour,IEnhancedScrollerDelegate 
{

    // 汽车数据组
    private SmallList<GameDataEditor.GDECarData> _data;
    // 传入滚动条
    public EnhancedScroller scroller;
    // 滚动条内物体
    public EnhancedScrollerCellView cellViewPrefab;
    // 引用车库
    public Garage garage;
    public float CellViewSize = 113f;
    void Start()
    {
        scroller.Delegate = this;
        LoadData();
    }
    /// <summary>
    /// 开始界面在第几辆车
    /// </summary>
    /// <param name="item_i"></param>
    public void JumpTo(int item_i)
    {
        if (_data != null)
        {
            // Aims at the second copy of the car list, as the paint, wheel and skin lists do: the
            // first cell shown is two before the car, so the car sits in the centre slot; for
            // example 5 cars with item 1 jumps to index 4.
            scroller.JumpToDataIndex(_data.Count / scroller.dataNumberMuti - 2 + item_i, 0, 0, true, EnhancedScroller.TweenType.immediate);
        }
    }
    /// <summary>
    /// 加载数据
    /// </summary>
    private void LoadData()
    {
        // Each car is repeated dataNumberMuti times so the scroller appears to loop; with 5 cars
        // and dataNumberMuti 3 there are 15 cells.
        _data = new SmallList<GameDataEditor.GDECarData>();
        for (int m = 0; m < scroller.dataNumberMuti; m++)
        {
            for (int i = 0; i < garage.cars.Count; i++)
            {
                _data.Add(garage.cars[i]);
            }
        }

        // ReloadData asks this delegate for the cell count, so _data must be filled first.
        scroller.ReloadData();
    }
    /// <summary>
    /// 购买汽车Dialog打开时刷新数据
    /// </summary>
    public void freshData()
    {
        // Only rebuilds the list after Start has run; before that only the active cells are
        // refreshed.
        if (_data != null)
        {
            _data.Clear();
            for (int m = 0; m < scroller.dataNumberMuti; m++)
            {
                for (int i = 0; i < garage.cars.Count; i++)
                {
                    _data.Add(garage.cars[i]);
                }
            }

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
        var cellView = scroller.GetCellView(cellViewPrefab) as BuyCarItemView;
        // Dividing the count by dataNumberMuti gives the real number of cars, so the modulo maps
        // any copy back to its car index; with 15 cells and 3 copies, cell 12 is car 2. An empty
        // car list makes this divide by zero.
        cellView.name = "Cell_" + dataIndex + "_" + dataIndex % (_data.Count / scroller.dataNumberMuti);
        cellView.number = dataIndex % (_data.Count / scroller.dataNumberMuti);
        cellView.parentEnhancedScroller = scroller;
        cellView.garage = this.garage;
        // The cast yields null if the prefab is not a BuyCarItemView, and these assignments would
        // then throw.
        cellView.SetData(_data[dataIndex]);
        return cellView;
    }
    #endregion
}
