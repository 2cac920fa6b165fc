// Stand-in for DevExpress.XtraGrid.ColumnSortMode (DevExpress.Data).
namespace DevExpress.XtraGrid {
	/// <summary>What a column's rows are compared by when sorted.</summary>
	public enum ColumnSortMode {
		Default,
		Value,
		DisplayText,
		Custom
	}
}
