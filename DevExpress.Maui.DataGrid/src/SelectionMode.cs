/*
 * Two selection modes; None is 0, so an unset value means None.
 */
namespace DevExpress.Maui.DataGrid {
	public enum SelectionMode {
		None,
		Single
	}
}
