namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Wraps one slide of a SlideView whose slides scroll and zoom: a scroll view whose pan,
	/// swipe and pinch the slide view follows.
	/// </summary>
	public class SlideViewItemContainer : DXScrollView {
		public SlideViewItemContainer() { }
	}
}
