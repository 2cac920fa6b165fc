/*
 * Reusable event data for comparing the values of two rows in one column when sorting; Set loads a
 * pair and Clear drops both values.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    public class CustomSortEventArgs : EventArgs {
        public GridColumn Column { get; }
        public object? Value1 { get; private set; }
        public object? Value2 { get; private set; }
        public int SourceIndex1 { get; private set; }
        public int SourceIndex2 { get; private set; }
        public int? Result { get; set; }
        internal CustomSortEventArgs(GridColumn column) {
            Column = column;
        }
        internal void Set(int sourceIndex1, int sourceIndex2, object? value1, object? value2) {
            SourceIndex1 = sourceIndex1;
            SourceIndex2 = sourceIndex2;
            Value1 = value1;
            Value2 = value2;
            // Reset for each pair so an earlier Result from a handler is not reused; null means
            // the handler supplied no comparison.
            Result = null;
        }
        internal void Clear() {
            Value1 = null;
            Value2 = null;
        }
    }
}
