using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of ValidationError: the error text a cell's validation produced.</summary>
    public class ValidationErrorEventArgs : EventArgs {
        public string ErrorContent { get; private set; }
        internal ValidationErrorEventArgs() { }
        internal void Set(string errorContent) {
            ErrorContent = errorContent;
        }
    }
}
