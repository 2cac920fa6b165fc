using System;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CreateDetailFormViewModel: a handler may put its own view model for the item's
    /// detail form into Result; null keeps the grid's default.
    /// </summary>
    public class CreateDetailFormViewModelEventArgs : EventArgs {
        public object Item { get; private set; }
        public DetailFormType DetailFormType { get; private set; }
        public DetailFormViewModelBase Result { get; set; }
        internal CreateDetailFormViewModelEventArgs() { }
        internal void Set(object item, DetailFormType detailFormType) {
            Item = item;
            DetailFormType = detailFormType;
            Result = null;
        }
        internal void Clear() {
            Item = null;
            Result = null;
        }
    }
}
