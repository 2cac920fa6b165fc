// Stand-in for DevExpress.Data.ColumnSortOrder (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The order a data controller sorts a column in.</summary>
	public enum ColumnSortOrder {
		None,
		Ascending,
		Descending
	}
}
