namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// How requests for a filter's value list may be held back while the data changes quickly.
	/// </summary>
	public enum FilterValuesThrottleMode {
		None,
		Delay,
		Throttle,
	}
}
