/*
 * Reusable args reporting a finished row drag: Set records both row handles and looks up the item
 * through the grid, and Clear releases that item but keeps the handles.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of CompleteRowDragDrop: where the dragged row came from and where it went.</summary>
    public class CompleteRowDragDropEventArgs : EventArgs {
        public int SourceRowHandle { get; private set; }
        public int DropRowHandle { get; private set; }
        public object Item { get; private set; }
        internal CompleteRowDragDropEventArgs() { }
        internal void Set(DataGridView grid, int fromRowHandle, int toRowHandle) {
            SourceRowHandle = fromRowHandle;
            DropRowHandle = toRowHandle;
            // The item is read at the drop handle, not at the source handle.
            Item = grid.GetRowItem(toRowHandle);
        }
        internal void Clear() {
            Item = null;
        }
    }
}
