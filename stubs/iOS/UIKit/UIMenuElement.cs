// Stand-in for UIKit.UIMenuElement (iOS SDK): an element of a menu, known by its title and image.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIMenuElement", true)]
	public abstract class UIMenuElement : NSObject {
		protected UIMenuElement (string title, UIImage image) : base (NSObjectFlag.Empty)
		{
			Title = title;
			Image = image;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected internal UIMenuElement (NativeHandle handle) : base (handle) { }

		public virtual string Title { get; }
		public virtual UIImage Image { get; }
	}
}
