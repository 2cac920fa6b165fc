/*
 * Named sort orders: None, Ascending, Descending, and a Default choice.
 */
namespace DevExpress.Maui.Core {
	public enum DataSortOrder {
		None,
		Ascending,
		Descending,
		Default,
	}
}
