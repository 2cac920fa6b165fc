/*
 * Reusable cancelable args for a drop target: Set records the source and drop handles, looks up
 * the item at each through the grid, and resets Cancel; Clear releases both items but keeps the
 * handles.
 */
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of DragRowOver and DropRow; Cancel forbids dropping the dragged row there.</summary>
    public class DropRowEventArgs : CancelEventArgs {
        public int SourceRowHandle { get; private set; }
        public int DropRowHandle { get; private set; }
        public object SourceItem { get; private set; }
        public object DropItem { get; private set; }
        internal DropRowEventArgs() { }
        internal void Set(DataGridView grid, int fromRowHandle, int toRowHandle) {
            SourceRowHandle = fromRowHandle;
            DropRowHandle = toRowHandle;
            SourceItem = grid.GetRowItem(fromRowHandle);
            DropItem = grid.GetRowItem(toRowHandle);
            Cancel = false;
        }
        /// <summary>
        /// Cancel is not reset here; the next Set call resets it.
        /// </summary>
        internal void Clear() {
            SourceItem = null;
            DropItem = null;
        }
    }
}
