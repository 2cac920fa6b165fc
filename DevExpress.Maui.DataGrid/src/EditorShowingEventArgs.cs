/*
 * Reusable cancelable args raised before a cell editor opens: Set takes the handle, field name and
 * item from its caller rather than from the grid, and resets Cancel; Clear releases the item only.
 */
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of EditorShowing; Cancel keeps the cell from opening its editor.</summary>
    public class EditorShowingEventArgs : CancelEventArgs {
        public int RowHandle { get; private set; }
        public string FieldName { get; private set; }
        public object Item { get; private set; }
        internal EditorShowingEventArgs() { }
        internal void Set(int rowHandle, string fieldName, object item) {
            RowHandle = rowHandle;
            FieldName = fieldName;
            Item = item;
            Cancel = false;
        }
        internal void Clear() {
            Item = null;
        }
    }
}
