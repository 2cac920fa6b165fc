namespace DevExpress.Maui.Core {
	/// <summary>
	/// How a column's values are compared when sorting: Single is a column's default; Value
	/// compares the cell values, DisplayText their display strings.
	/// </summary>
	public enum DataSortMode {
		Single,
		Value,
		DisplayText,
		Custom,
	}
}
