namespace DevExpress.Maui.Core {
	/// <summary>
	/// The kind of change a detail form makes to the data source.
	/// </summary>
	public enum DataChangeType {
		Add,
		Edit,
		Delete,
	}
}
