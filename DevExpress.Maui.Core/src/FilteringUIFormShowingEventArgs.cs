using System.ComponentModel;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Raised before a control shows its filtering UI form; setting Cancel keeps it closed. The
    /// control reuses one instance (Set before the event, Clear after).
    /// </summary>
    public class FilteringUIFormShowingEventArgs : CancelEventArgs {
        public object Form { get; private set; }
        public FilteringUIFormViewModel ViewModel { get; private set; }
        internal FilteringUIFormShowingEventArgs() { }
        internal void Set(object form, FilteringUIFormViewModel viewModel) {
            Form = form;
            ViewModel = viewModel;
            Cancel = false;
        }
        internal void Clear() {
            Form = null;
            ViewModel = null;
        }
    }
}
