namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Content that scrolls itself (a virtualizing panel): the scroll view hands it the scroll
	/// position and reads back its extent.
	/// </summary>
	public interface IDXScrollInfo {
		void ScrollTo(double x, double y);
		void ScrollTo(int index);
		void MakeVisible(int index);
		void SetScrollView(IDXScrollView scrollView);
		double ViewportWidth { get; }
		double ViewportHeight { get; }
		double OffsetX { get; }
		double OffsetY { get; }
		double ExtentWidth { get; }
		double ExtentHeight { get; }
	}
}
