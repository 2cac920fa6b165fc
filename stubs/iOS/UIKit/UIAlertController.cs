// Stand-in for UIKit.UIAlertController (iOS SDK): an alert or action sheet with a title, message and actions.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// A null action is dropped without error here, while the Xamarin.iOS binding throws
	/// ArgumentNullException for it.
	/// </summary>
	[Register ("UIAlertController", true)]
	public class UIAlertController : UIViewController {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIAlertController");

		readonly List<UIAlertAction> actions = new ();

		protected UIAlertController (NSObjectFlag t) : base (t) { }
		protected internal UIAlertController (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static UIAlertController Create (string title, string message, UIAlertControllerStyle preferredStyle) =>
			new UIAlertController (NSObjectFlag.Empty) { Title = title, Message = message, PreferredStyle = preferredStyle };

		public virtual string Message { get; set; }
		public virtual UIAlertControllerStyle PreferredStyle { get; private set; }
		public virtual UIAlertAction [] Actions => actions.ToArray ();
		public virtual UIAlertAction PreferredAction { get; set; }

		public virtual void AddAction (UIAlertAction action)
		{
			if (action is not null)
				actions.Add (action);
		}
	}
}
