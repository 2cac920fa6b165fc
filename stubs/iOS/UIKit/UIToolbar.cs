// Stand-in for UIKit.UIToolbar (iOS SDK): a bar of items, 44 points high.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIToolbar", true)]
	public class UIToolbar : UIView {
		public UIToolbar () { }
		public UIToolbar (CGRect frame) : base (frame) { }
		protected UIToolbar (NSObjectFlag t) : base (t) { }
		protected internal UIToolbar (NativeHandle handle) : base (handle) { }

		public virtual UIBarButtonItem [] Items { get; set; }
		public virtual UIColor BarTintColor { get; set; }
		public virtual bool Translucent { get; set; } = true;

		/// <summary>
		/// animated is ignored: items change at once; UIKit can animate it.
		/// </summary>
		public virtual void SetItems (UIBarButtonItem [] items, bool animated) => Items = items;

		public override CGSize SizeThatFits (CGSize size) => new CGSize (size.Width > 0 ? size.Width : UIScreen.MainScreen.Bounds.Width, 44);
	}
}
