/*
 * A bindable object that holds the confirm, cancel and clear commands together with the DateEdit
 * they act on, all four filled in by one constructor.
 */
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    public class DateEditPickerButtonAreaViewModel : BindableBase {
        public Command ConfirmCommand { get; set; }
        public Command CancelCommand { get; set; }
        public Command ClearCommand { get; set; }
        public DateEdit DateEdit { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly can create it; the caller supplies every command
        /// and the owning editor at once.
        /// </summary>
        internal DateEditPickerButtonAreaViewModel(Command comfirmCommand, Command cancelCommand, Command clearCommand, DateEdit dateEdit) {
            ConfirmCommand = comfirmCommand;
            CancelCommand = cancelCommand;
            ClearCommand = clearCommand;
            DateEdit = dateEdit;
        }
    }
}
