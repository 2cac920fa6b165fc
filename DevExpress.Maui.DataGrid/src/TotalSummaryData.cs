/*
 * Pairs a grid column with its summary text; both start null.
 */
namespace DevExpress.Maui.DataGrid {
	public class TotalSummaryData {
		public GridColumn Column { get; set; } = default!;
		public string Summary { get; set; } = default!;
	}
}
