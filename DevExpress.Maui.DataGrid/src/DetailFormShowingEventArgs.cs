/*
 * Reusable cancelable args for showing a detail form: Set fills the content, view model and form
 * type, and both Set and Clear reset Cancel, so a previous handler's answer never carries over.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of DetailFormShowing; Cancel keeps the detail form from being shown.</summary>
    public class DetailFormShowingEventArgs : CancelEventArgs {
        public object Content { get; private set; }
        public DetailFormViewModelBase ViewModel { get; private set; }
        public DetailFormType DetailFormType { get; private set; }
        internal DetailFormShowingEventArgs() { }
        internal void Set(object content, DetailFormViewModelBase viewModel, DetailFormType detailFormType) {
            Content = content;
            ViewModel = viewModel;
            DetailFormType = detailFormType;
            Cancel = false;
        }
        /// <summary>
        /// DetailFormType keeps its last value; only the references are released.
        /// </summary>
        internal void Clear() {
            Content = null;
            ViewModel = null;
            Cancel = false;
        }
    }
}
