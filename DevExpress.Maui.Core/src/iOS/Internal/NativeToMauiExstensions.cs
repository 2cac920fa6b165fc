/*
 * Converts a gesture's location, measured in a given view's coordinate space, into a MAUI point;
 * the coordinates are copied unchanged.
 */
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core.iOS.Internal {
	static class NativeToMauiExstensions {
		public static Microsoft.Maui.Graphics.Point ToMauiPosition(this UIKit.UIGestureRecognizer r, UIKit.UIView view) {
			return r.LocationInView(view).ToMaui(view);
		}
		public static Microsoft.Maui.Graphics.Point ToMaui(this CoreGraphics.CGPoint point, UIKit.UIView view) {
			return new Microsoft.Maui.Graphics.Point(point.X, point.Y);
		}
	}
}
