using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomCellDisplayText, one instance per column: a handler may replace DisplayText
    /// for the cell of RowHandle.
    /// </summary>
    public class CustomCellDisplayTextEventArgs : EventArgs {
        public GridColumn Column { get; }
        public int RowHandle { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        internal CustomCellDisplayTextEventArgs(GridColumn column) {
            Column = column;
        }
        internal void Set(int rowHandle, object value, string displayText) {
            RowHandle = rowHandle;
            Value = value;
            DisplayText = displayText;
        }
        internal void Clear() {
            Value = null;
        }
    }
}
