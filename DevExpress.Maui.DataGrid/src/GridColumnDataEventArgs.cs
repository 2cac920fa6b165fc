using System;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of the obsolete CustomUnboundColumnData event: when IsGetData, the handler supplies
    /// Value for the unbound cell; otherwise it stores the Value that was entered.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GridColumnDataEventArgs : EventArgs {
        public GridColumn Column { get; }
        public object Item { get; }
        public int RowHandle { get; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
        public GridColumnDataEventArgs(GridColumn column, object item, int rowHandle, object value, bool isGetData) {
            Column = column;
            Item = item;
            RowHandle = rowHandle;
            Value = value;
            IsGetData = isGetData;
        }
    }
}
