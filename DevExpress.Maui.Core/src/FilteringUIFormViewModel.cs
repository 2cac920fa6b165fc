/*
 * View model for a filtering form shown in a picker. It holds the data control, that control's
 * BindingContext and the filtering context, and exposes reset and close commands. Reset forwards
 * to FilteringContext.ResetFilter. Close runs whatever CloseCommand has been assigned and does
 * nothing while none is set. Through IPickerContentViewModel, the picker's clear-selection command
 * maps to the reset command, and Attach and Detach do nothing.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	public class FilteringUIFormViewModel : BindableBase, IPickerContentViewModel {
		public object Form { get; internal set; }
		public object DataControl { get; }
		public object DataControlContext { get; }
		internal PickerShowMode ShowMode { get; }
		public FilteringUIContext FilteringContext { get; }
		public ICommand ResetCommand { get; }
		public ICommand CloseCommand { get; internal set; }

		internal FilteringUIFormViewModel(object dataControl, FilteringUIContext filteringContext, object container = null) {
			DataControl = dataControl;
			// Null when the control is not a BindableObject.
			DataControlContext = (dataControl as BindableObject)?.BindingContext;
			FilteringContext = filteringContext;
			Form = container;
			ResetCommand = new Command(Reset);
		}
		public void Reset() {
			FilteringContext.ResetFilter();
		}
		public void Close() {
			CloseCommand?.Execute(null);
		}
		ICommand IPickerContentViewModel.CloseCommand { get => CloseCommand; set => CloseCommand = value; }
		ICommand IPickerContentViewModel.ClearSelectionCommand { get => ResetCommand; }
		void IPickerContentViewModel.Attach() { }
		void IPickerContentViewModel.Detach() { }
	}
}
