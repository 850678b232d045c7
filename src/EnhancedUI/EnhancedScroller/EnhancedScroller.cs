using System;
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// A looping row of cells. The scroll position counts cells: the cell at the position is the
    /// first one shown, and centerNumber cells are shown on each side of the centre slot. Cell views
    /// come from the delegate and are recycled when they leave the view.
    /// </summary>
    public class EnhancedScroller : MonoBehaviour
    {
        public enum TweenType
        {
            immediate,
            linear,
        }

        // How many copies of their list the owning scripts put in, so the row can loop.
        public int dataNumberMuti = 3;
        // Cells between the first cell shown and the centre slot; the view shows centerNumber * 2 + 1.
        public int centerNumber = 2;

        public IEnhancedScrollerDelegate Delegate { get; set; }

        private float scrollPosition;
        private int shownStart = int.MinValue;
        private SmallList<EnhancedScrollerCellView> activeCellViews = new SmallList<EnhancedScrollerCellView>();
        private List<EnhancedScrollerCellView> recycledCellViews = new List<EnhancedScrollerCellView>();

        private bool tweening;
        private float tweenFrom, tweenTo, tweenDuration, tweenElapsed;
        private Action tweenComplete;

        public int NumberOfCells
        {
            get { return Delegate != null ? Delegate.GetNumberOfCells(this) : 0; }
        }

        public SmallList<EnhancedScrollerCellView> ActiveCellViews
        {
            get { return activeCellViews; }
        }

        /// <summary>
        /// Asks the delegate again for the number of cells and the views shown; call it when the
        /// data count changes.
        /// </summary>
        public void ReloadData()
        {
            int n = NumberOfCells;
            if (n > 0 && (scrollPosition < 0 || scrollPosition >= n)) scrollPosition = Wrap(Mathf.RoundToInt(scrollPosition), n);
            Layout();
        }

        /// <summary>
        /// Redraws the views shown from the data they already hold.
        /// </summary>
        public void RefreshActiveCellViews()
        {
            for (int i = 0; i < activeCellViews.Count; i++) activeCellViews[i].RefreshCellView();
        }

        /// <summary>
        /// Gives a recycled view made from the same prefab, or a new copy of the prefab.
        /// </summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView cellView = null;
            for (int i = 0; i < recycledCellViews.Count; i++)
            {
                if (recycledCellViews[i] != null && recycledCellViews[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    cellView = recycledCellViews[i];
                    recycledCellViews.RemoveAt(i);
                    break;
                }
            }
            if (cellView == null)
            {
                cellView = Instantiate(cellPrefab);
                cellView.transform.SetParent(transform, false);
            }
            cellView.gameObject.SetActive(true);
            return cellView;
        }

        /// <summary>
        /// Scrolls so that dataIndex is the first cell shown, at once or over tweenTime seconds, then
        /// calls jumpComplete. An index outside the list is held at its nearest end. The offsets and
        /// spacing flag are kept for the callers, which always pass 0, 0, true.
        /// </summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0, float cellOffset = 0, bool useSpacing = true,
            TweenType tweenType = TweenType.immediate, float tweenTime = 0f, Action jumpComplete = null)
        {
            int n = NumberOfCells;
            if (n == 0) return;
            float target = Mathf.Clamp(dataIndex, 0, n - 1);
            tweening = false;
            if (tweenType == TweenType.immediate || tweenTime <= 0f)
            {
                SetScrollPosition(target);
                if (jumpComplete != null) jumpComplete();
                return;
            }
            tweenFrom = scrollPosition;
            tweenTo = target;
            tweenDuration = tweenTime;
            tweenElapsed = 0f;
            tweenComplete = jumpComplete;
            tweening = true;
        }

        void Update()
        {
            if (!tweening) return;
            tweenElapsed += Time.deltaTime;
            float t = Mathf.Clamp01(tweenElapsed / tweenDuration);
            SetScrollPosition(Mathf.Lerp(tweenFrom, tweenTo, t));
            if (t >= 1f)
            {
                tweening = false;
                Action done = tweenComplete;
                tweenComplete = null;
                if (done != null) done();
            }
        }

        private void SetScrollPosition(float position)
        {
            scrollPosition = position;
            if (Mathf.RoundToInt(position) != shownStart) Layout();
        }

        // Recycles the views shown and asks the delegate for the cells from the scroll position on,
        // wrapping past the end of the list to its start.
        private void Layout()
        {
            for (int i = 0; i < activeCellViews.Count; i++)
            {
                var old = activeCellViews[i];
                if (old == null) continue;
                old.active = false;
                old.gameObject.SetActive(false);
                recycledCellViews.Add(old);
            }
            activeCellViews.Clear();
            shownStart = Mathf.RoundToInt(scrollPosition);
            int n = NumberOfCells;
            if (n == 0) return;
            for (int k = 0; k <= centerNumber * 2; k++)
            {
                int dataIndex = Wrap(shownStart + k, n);
                var cellView = Delegate.GetCellView(this, dataIndex, shownStart + k);
                cellView.dataIndex = dataIndex;
                cellView.cellIndex = shownStart + k;
                cellView.active = true;
                cellView.transform.SetSiblingIndex(k);
                activeCellViews.Add(cellView);
            }
        }

        private static int Wrap(int index, int n)
        {
            return (index % n + n) % n;
        }
    }
}
