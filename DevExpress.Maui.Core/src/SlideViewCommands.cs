/*
 * Exposes a SlideView's ShowNext and ShowPrevious as commands whose can-execute checks call the
 * owner; ChangeCanExecute re-evaluates both.
 */
namespace DevExpress.Maui.Core {
    public class SlideViewCommands {
        public Command ShowNext { get; }
        public Command ShowPrevious { get; }
        internal SlideViewCommands(SlideView owner) {
            ShowNext = new Command(() => owner.ShowNext(), owner.CanShowNext);
            ShowPrevious = new Command(() => owner.ShowPrevious(), owner.CanShowPrevious);
        }
        internal void ChangeCanExecute() {
            ShowNext.ChangeCanExecute();
            ShowPrevious.ChangeCanExecute();
        }
    }
}
