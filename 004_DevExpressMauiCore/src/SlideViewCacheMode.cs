namespace DevExpress.Maui.Core {
	public enum SlideViewCacheMode {
		None,
		Previous,
		Next,
		PreviousAndNext,
	}
}
