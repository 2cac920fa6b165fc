using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of ValidateCell: a handler that finds NewValue wrong sets ErrorContent; null means the
    /// value passed. Set resets ErrorContent for each cell.
    /// </summary>
    public class ValidateCellEventArgs : EventArgs {
        public object NewValue { get; private set; }
        public object OldValue { get; private set; }
        public object Item { get; private set; }
        public string FieldName { get; private set; }
        public int RowHandle { get; private set; }
        public string ErrorContent { get; set; }
        public ValidateCellEventArgs() { }
        internal void Set(object value, object oldValue, object rowItem, string fieldName, int rowHandle) {
            NewValue = value;
            OldValue = oldValue;
            Item = rowItem;
            FieldName = fieldName;
            RowHandle = rowHandle;
            ErrorContent = null;
        }
        internal void Clear() {
            NewValue = null;
            OldValue = null;
            Item = null;
        }
    }
}
