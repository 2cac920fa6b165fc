namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A row of the data source that a summary value came from.
	/// </summary>
	public interface IDataSourceRow {
		int SourceIndex { get; }
		object Row { get; }
	}
}
