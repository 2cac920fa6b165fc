using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The calendar's navigation commands (used by its header): forward, backward and switching to
    /// a larger view. Each is enabled only while the calendar can do it.
    /// </summary>
    public class DXCalendarCommands {
        public Command NavigateForward { get; }
        public Command NavigateBackward { get; }
        public Command SwitchView { get; }
        DXCalendar Owner { get; }
        public DXCalendarCommands(DXCalendar owner) {
            Owner = owner;
            NavigateForward = new Command(() => Owner.NavigateForward(true), () => Owner.CanNavigateForward());
            NavigateBackward = new Command(() => Owner.NavigateBackward(true), () => Owner.CanNavigateBackward());
            SwitchView = new Command(() => Owner.SwitchView(), () => Owner.CanSwitchView());
        }
        internal void ChangeCanExecute() {
            NavigateForward.ChangeCanExecute();
            NavigateBackward.ChangeCanExecute();
            SwitchView.ChangeCanExecute();
        }
    }
}
