using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// One laid-out slot of a virtualizing panel: the item index it shows, its view (null for an
	/// empty slot), the view's type, and the view's measured size at the slot's zoom factor.
	/// </summary>
	public class LayoutElement {
		double zoomFactor = 1;
		public LayoutElement(View view, int index, int type) {
			View = view;
			Index = index;
			Type = type;
		}
		public View View { get; set; }
		public int Index { get; private set; }
		public int Type { get; set; }
		public Size DesiredSize { get; private set; }
		/// <summary>
		/// The part of the view shown in the viewport (after scrolling), and the viewport size.
		/// </summary>
		public Rect VisibleArea { get; private set; }
		public Size ViewPort { get; private set; }
		public void SetVisibleArea(Rect area) {
			VisibleArea = area;
		}
		public void SetViewPort(Size size) {
			ViewPort = size;
		}
		public void SetZoomFactor(double value) {
			zoomFactor = value;
		}
		/// <summary>
		/// Measures the view in the available size scaled by the zoom factor; an empty slot
		/// measures as nothing.
		/// </summary>
		public Size Measure(Size availableSize) {
			if(View == null || !View.IsVisible)
				return DesiredSize = Size.Zero;
			var desired = ((IView)View).Measure(availableSize.Width * zoomFactor, availableSize.Height * zoomFactor);
			return DesiredSize = desired;
		}
		/// <summary>
		/// Places the view in its container bounds, at the zoomed size of the render area.
		/// </summary>
		public void Arrange(Rect containerBounds, Rect renderRect, Size containerSize) {
			if(View == null)
				return;
			var size = new Size(containerSize.Width * zoomFactor, containerSize.Height * zoomFactor);
			((IView)View).Arrange(new Rect(containerBounds.Location, zoomFactor == 1 ? containerBounds.Size : size));
		}
		/// <summary>
		/// Points the slot at another item; its view is replaced by the caller.
		/// </summary>
		public void Reset(int index) {
			Index = index;
			View = null;
			DesiredSize = Size.Zero;
			zoomFactor = 1;
		}
	}
}
