using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of the grid's Tap, TapConfirmed, DoubleTap and LongPress events. One instance is reused
    /// for every raise: Set fills it, Clear releases the row item.
    /// </summary>
    public class DataGridGestureEventArgs : EventArgs {
        public int RowHandle { get; private set; }
        public string FieldName { get; private set; }
        public DataGridElement Element { get; private set; }
        public object Item { get; private set; }
        public GridColumn Column { get; private set; }
        internal DataGridGestureEventArgs() { }
        internal void Set(DataGridView grid, int rowHandle, string fieldName, DataGridElement element) {
            RowHandle = rowHandle;
            FieldName = fieldName;
            Element = element;
            Item = grid.GetRowItem(rowHandle);
            Column = string.IsNullOrEmpty(fieldName) ? null : grid.Columns[fieldName];
        }
        internal void Clear() {
            Item = null;
            Column = null;
        }
    }
}
