/*
 * Three header export modes; OnlyFirstPage is 0, making it the default value.
 */
namespace DevExpress.Maui.DataGrid {
	public enum ExportColumnHeaderMode {
		OnlyFirstPage,
		EachPage,
		Never,
	}
}
