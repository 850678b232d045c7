namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// What a scroller asks of the script that owns its data.
    /// </summary>
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);

        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);

        /// <summary>
        /// Returns the view for dataIndex, normally taken from scroller.GetCellView(prefab) and
        /// filled with that data.
        /// </summary>
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }
}
