/*
 * Names four grid parts; ColumnHeader is 0 and is therefore the default value.
 */
namespace DevExpress.Maui.DataGrid {
	public enum DataGridElement {
		ColumnHeader,
		Row,
		GroupRow,
		TotalSummary
	}
}
