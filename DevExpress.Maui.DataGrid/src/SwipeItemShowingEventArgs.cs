using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of SwipeItemShowing; Cancel hides the swipe item for this row. Reused between raises:
    /// Set overwrites every field and resets Cancel.
    /// </summary>
    public class SwipeItemShowingEventArgs : CancelEventArgs {
        public GridSwipeItem SwipeItem { get; private set; }
        public int RowHandle { get; private set; }
        public object Item { get; private set; }
        public bool IsStartSwipeItem { get; private set; }
        internal SwipeItemShowingEventArgs() { }
        internal void Set(GridSwipeItem swipeItem, int rowHandle, object item, bool isStartSwipeItem) {
            SwipeItem = swipeItem;
            RowHandle = rowHandle;
            Item = item;
            IsStartSwipeItem = isStartSwipeItem;
            Cancel = false;
        }
        internal void Clear() {
            SwipeItem = null;
            Item = null;
        }
    }
}
