// Stand-in for UIKit.UIAction (iOS SDK): a menu action; Perform runs its handler, as choosing it does.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	public delegate void UIActionHandler (UIAction action);

	[Register ("UIAction", true)]
	public class UIAction : UIMenuElement {
		readonly UIActionHandler handler;

		UIAction (string title, UIImage image, string identifier, UIActionHandler handler) : base (title, image)
		{
			Identifier = identifier;
			this.handler = handler;
		}

		protected internal UIAction (NativeHandle handle) : base (handle) { }

		public static UIAction Create (string title, UIImage image, string identifier, UIActionHandler handler) => new UIAction (title, image, identifier, handler ?? throw new ArgumentNullException (nameof (handler)));

		public virtual string Identifier { get; }

		public void Perform () => handler?.Invoke (this);
	}
}
