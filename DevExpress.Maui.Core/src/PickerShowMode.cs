/*
 * Ways a picker can be presented; Default is the zero, default value.
 */
namespace DevExpress.Maui.Core {
	public enum PickerShowMode {
		Default,
		Popup,
		Dropdown,
		Dialog,
		BottomSheet,
		Page,
		Bubble,
		SwipeAndIcon,
	}
}
