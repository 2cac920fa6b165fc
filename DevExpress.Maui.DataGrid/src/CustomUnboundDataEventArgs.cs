/*
 * Reusable event data for a column whose values a handler supplies or receives: Set loads the
 * item, its index, a value and which direction the data moves.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    public class CustomUnboundDataEventArgs : EventArgs {
        public GridColumn Column { get; }
        public int SourceIndex { get; private set; }
        public object Item { get; private set; }
        public bool IsGetData { get; private set; }
        /// <summary>
        /// Always the opposite of IsGetData, so exactly one of the two is true for any loaded pair.
        /// </summary>
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
        internal CustomUnboundDataEventArgs(GridColumn column) {
            Column = column;
        }
        internal void Set(int sourceIndex, object item, object value, bool isGetData) {
            this.SourceIndex = sourceIndex;
            this.Item = item;
            this.Value = value;
            this.IsGetData = isGetData;
        }
        internal void Clear() {
            Item = null;
            Value = null;
        }
    }
}
