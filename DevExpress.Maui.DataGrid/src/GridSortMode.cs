/*
 * Two sort modes; Single is 0, so it is the default value.
 */
namespace DevExpress.Maui.DataGrid {
	public enum GridSortMode {
		Single,
		Multiple,
	}
}
