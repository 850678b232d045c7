using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
	/// This class must be inherited to be used as a cell in the scroller.
	/// </summary>
	public class EnhancedScrollerCellView : MonoBehaviour
	{
		public string cellIdentifier;
		
		public int cellIndex;
		
		/// <summary>
		/// Set by the scroller at run time and not saved with the prefab, because cells are
		/// recycled for different data.
		/// </summary>
		[System.NonSerialized]
		public int dataIndex;
		
		[System.NonSerialized]
		public bool active = false;
		
		/// <summary>
		/// The item views use this scroller to jump, so it must be assigned before a click happens.
		/// </summary>
		[System.NonSerialized]
		public EnhancedScroller parentEnhancedScroller;

		/// <summary>
		/// Call this method to refresh the cell view with new data.
		/// Override this method to update the data in your own cell view
		/// implementation.
		/// </summary>
		public virtual void RefreshCellView()
		{
		}
	}
}
