/*
 * Reusable cancelable args for starting a row drag: Set looks up the row's item through the grid
 * and resets Cancel, while Clear releases only the item.
 */
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of DragRow; Cancel forbids dragging the row.</summary>
    public class DragRowEventArgs : CancelEventArgs {
        public int RowHandle { get; private set; }
        public object Item { get; private set; }
        internal DragRowEventArgs() { }
        internal void Set(DataGridView grid, int rowHandle) {
            RowHandle = rowHandle;
            Item = grid.GetRowItem(rowHandle);
            Cancel = false;
        }
        internal void Clear() {
            Item = null;
        }
    }
}
