/*
 * Four editor-opening modes; Never is 0, so an unset value means Never.
 */
namespace DevExpress.Maui.DataGrid {
	public enum EditorShowMode {
		Never,
		Tap,
		TapSelectedRow,
		DoubleTap
	}
}
