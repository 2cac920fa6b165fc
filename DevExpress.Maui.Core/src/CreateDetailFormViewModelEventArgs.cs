using System;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Lets the app supply the view model of a detail form (view, edit or new item): a handler sets
    /// Result; left null, the form uses its default view model. The control reuses one instance.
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
