/*
 * Internal two-value choice, Apply or Cancel; Apply is 0 and so is the default.
 */
namespace DevExpress.Maui.DataGrid {
	enum EditingRowAction {
		Apply,
		Cancel
	}
}
