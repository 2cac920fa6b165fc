/*
 * iOS helpers that find the active key window and its topmost presented controller. They also
 * measure a MAUI view's native frame in root-view coordinates and convert fonts and colors to
 * UIKit values.
 */
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Platform;
using UIKit;

namespace DevExpress.Maui.Core.iOS.Internal {
	static class CustomViewExtensions {
		internal static UIKit.UIFont ConvertToUIFont(this Microsoft.Maui.Font font, Element element) {
			return Microsoft.Maui.Controls.Platform.FontExtensions.ToUIFont(font, ViewHelper.GetFontManager(element));
		}
		internal static UIKit.UIWindow FirstKeyWindowOrDefault() {
			// Only foreground-active window scenes are searched; with none, or no key window among
			// them, the result is null.
			return UIKit.UIApplication.SharedApplication.ConnectedScenes.ToArray().Where(it => it.ActivationState == UISceneActivationState.ForegroundActive)?.OfType<UIWindowScene>()?.SelectMany(ws => ws.Windows)?.FirstOrDefault(w => w.IsKeyWindow);
		}
	internal static UIKit.UIViewController FindPresentedViewController() {
			var viewController = FirstKeyWindowOrDefault()?.RootViewController;
			// Walks the presented chain, so the result is the controller currently on top, or null
			// when no key window exists.
			while(viewController?.PresentedViewController != null)
				viewController = viewController.PresentedViewController;
			return viewController;
		}
		internal static Microsoft.Maui.Graphics.Rect GetPlatformViewBounds(View view) {
			if (view == null)
				return Microsoft.Maui.Graphics.Rect.Zero;
			UIView platformView = view?.Handler?.PlatformView as UIView;
			if (platformView == null)
				return Microsoft.Maui.Graphics.Rect.Zero;
			UIView rootView = FirstKeyWindowOrDefault()?.RootViewController?.View;
			if (rootView == null)
				return Microsoft.Maui.Graphics.Rect.Zero;
			// The rectangle is expressed in the root controller's view coordinates; a missing
			// view, platform view or root view each yield Rect.Zero instead.
			CoreGraphics.CGRect relativeRect = platformView.ConvertRectToView(platformView.Bounds, rootView);
			return new Microsoft.Maui.Graphics.Rect(relativeRect.X, relativeRect.Y, relativeRect.Width, relativeRect.Height);
		}
	}
	static class DXColorExtensions {
		internal static readonly Microsoft.Maui.Graphics.Color EmptyColor = new Microsoft.Maui.Graphics.Color(0, 0, 0, 0);
		public static UIKit.UIColor ToIconUIColorDX(this Microsoft.Maui.Graphics.Color xfColor) {
			// Transparent maps straight to UIColor.Clear instead of going through the general
			// conversion.
			if(xfColor == Microsoft.Maui.Graphics.Colors.Transparent)
				return UIKit.UIColor.Clear;
			return xfColor.ToPlatform((UIKit.UIColor)null);
		}
		/// <summary>
		/// DXColor.Default becomes a color with all four components zero, which is fully
		/// transparent.
		/// </summary>
		public static UIKit.UIColor ToUIColorDX(this Microsoft.Maui.Graphics.Color color) => (color == DXColor.Default ? EmptyColor : color).ToPlatform();
	}
}
