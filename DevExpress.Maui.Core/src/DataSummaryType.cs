namespace DevExpress.Maui.Core {
	/// <summary>
	/// The aggregate a summary computes.
	/// </summary>
	public enum DataSummaryType {
		None,
		Sum,
		Min,
		Max,
		Count,
		Average,
		Custom,
	}
}
