namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A scroll view as its content sees it: the current offset, the visible size and a way to
	/// scroll.
	/// </summary>
	public interface IDXScrollView {
		double ScrollX { get; }
		double ScrollY { get; }
		double ViewportWidth { get; }
		double ViewportHeight { get; }
		void ScrollTo(double x, double y);
	}
}
