// Stand-in for UIKit.UITapGestureRecognizer (iOS SDK): a tap recognizer; setting State to Ended runs its actions.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITapGestureRecognizer", true)]
	public class UITapGestureRecognizer : UIGestureRecognizer {
		public UITapGestureRecognizer () { }
		public UITapGestureRecognizer (Action action) : base (action) { }
		public UITapGestureRecognizer (Action<UITapGestureRecognizer> action) { AddTarget (action); }
		protected UITapGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UITapGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual nuint NumberOfTapsRequired { get; set; } = 1;
		public virtual nuint NumberOfTouchesRequired { get; set; } = 1;
	}
}
