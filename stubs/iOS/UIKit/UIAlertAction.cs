// Stand-in for UIKit.UIAlertAction (iOS SDK): a button of an alert, with its title, style and handler.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIAlertAction", true)]
	public class UIAlertAction : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIAlertAction");

		Action<UIAlertAction> handler;

		protected UIAlertAction (NSObjectFlag t) : base (t) { }
		protected internal UIAlertAction (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static UIAlertAction Create (string title, UIAlertActionStyle style, Action<UIAlertAction> handler) =>
			new UIAlertAction (NSObjectFlag.Empty) { Title = title, Style = style, handler = handler };

		public virtual string Title { get; private set; }
		public virtual UIAlertActionStyle Style { get; private set; }
		public virtual bool Enabled { get; set; } = true;

		/// <summary>What a tap on the button does: runs the handler, if the action is enabled.</summary>
		internal void Invoke ()
		{
			if (Enabled)
				handler?.Invoke (this);
		}
	}
}
