using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomGroupDisplayText, one instance per column: a handler may replace the group
    /// row's caption text.
    /// </summary>
    public class CustomGroupDisplayTextEventArgs : EventArgs {
        public GridColumn Column { get; }
        public int RowHandle { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        internal CustomGroupDisplayTextEventArgs(GridColumn column) {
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
