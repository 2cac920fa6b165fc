namespace DevExpress.Maui.Core {
	/// <summary>
	/// Whether SlideView keeps the view of every item it has shown (All) or recycles views
	/// between items (None).
	/// </summary>
	public enum SlideViewCacheMode {
		None,
		All,
	}
}
