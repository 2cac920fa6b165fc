namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Whether a filter's value list carries the number of rows for each value.
	/// </summary>
	public enum CountsIncludeMode {
		Exclude,
		Include,
		IncludeCounts = Include,
		IncludeSiblings,
	}
}
