namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// What DXScrollView asks of its platform handler.
	/// </summary>
	public interface IDXScrollViewHandler : Microsoft.Maui.IViewHandler {
		void MapContent();
		void MapScrollTo(double x, double y, bool animated);
		void MapIsScrollBarVisible();
		void MapAllowBounceEffect();
	}
}
