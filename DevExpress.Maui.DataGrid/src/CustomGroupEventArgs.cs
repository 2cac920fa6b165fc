/*
 * Reusable event data for comparing the group values of two rows in one column; Set loads a pair
 * and Clear drops both values.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    public class CustomGroupEventArgs : EventArgs {
        public GridColumn Column { get; }
        public object? Value1 { get; private set; }
        public object? Value2 { get; private set; }
        public int SourceIndex1 { get; private set; }
        public int SourceIndex2 { get; private set; }
        public bool? GroupsEqual { get; set; }
        internal CustomGroupEventArgs(GridColumn column) {
            Column = column;
        }
        internal void Set(int sourceIndex1, int sourceIndex2, object? value1, object? value2) {
            SourceIndex1 = sourceIndex1;
            SourceIndex2 = sourceIndex2;
            Value1 = value1;
            Value2 = value2;
            // Reset for each pair so an answer given for the previous pair does not carry over;
            // null means the handler gave no answer.
            GroupsEqual = null;
        }
        internal void Clear() {
            Value1 = null;
            Value2 = null;
        }
    }
}
