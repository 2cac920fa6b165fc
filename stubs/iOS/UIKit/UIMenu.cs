// Stand-in for UIKit.UIMenu (iOS SDK): a menu of elements.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// A titled menu whose null child list becomes empty.
	/// </summary>
	[Register ("UIMenu", true)]
	public class UIMenu : UIMenuElement {
		UIMenu (string title, UIImage image, UIMenuElement [] children) : base (title, image) { Children = children ?? Array.Empty<UIMenuElement> (); }
		protected internal UIMenu (NativeHandle handle) : base (handle) { Children = Array.Empty<UIMenuElement> (); }

		public static UIMenu Create (UIMenuElement [] children) => new UIMenu (string.Empty, null, children);
		public static UIMenu Create (string title, UIMenuElement [] children) => new UIMenu (title, null, children);
		public static UIMenu Create (string title, UIImage image, UIMenuElement [] children) => new UIMenu (title, image, children);

		public virtual UIMenuElement [] Children { get; }
	}
}
