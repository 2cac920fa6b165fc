using System.Windows.Input;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// The view model of a picker's content (a filtering form, a list picker): the container sets
    /// CloseCommand to close itself, shows a clear button bound to ClearSelectionCommand, and
    /// attaches the view model while it is open.
    /// </summary>
    public interface IPickerContentViewModel {
        ICommand CloseCommand { get; set; }
        ICommand ClearSelectionCommand { get; }
        void Attach();
        void Detach();
    }
}
