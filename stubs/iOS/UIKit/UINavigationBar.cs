// Stand-in for UIKit.UINavigationBar (iOS SDK): the bar at the top of a navigation controller.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// A bar 44 points high, as wide as asked or the screen.
	/// </summary>
	[Register ("UINavigationBar", true)]
	public class UINavigationBar : UIView {
		public UINavigationBar () { }
		public UINavigationBar (CGRect frame) : base (frame) { }
		protected UINavigationBar (NSObjectFlag t) : base (t) { }
		protected internal UINavigationBar (NativeHandle handle) : base (handle) { }

		public virtual UIColor BarTintColor { get; set; }
		public virtual bool Translucent { get; set; } = true;
		public virtual bool PrefersLargeTitles { get; set; }

		public override CGSize SizeThatFits (CGSize size) => new CGSize (size.Width > 0 ? size.Width : UIScreen.MainScreen.Bounds.Width, 44);
	}
}
