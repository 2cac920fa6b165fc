using System.ComponentModel;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Raised before a detail form (view, edit or new item) is shown; setting Cancel keeps it
    /// closed. The control reuses one instance (Set before the event, Clear after).
    /// </summary>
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
        internal void Clear() {
            Content = null;
            ViewModel = null;
        }
    }
}
