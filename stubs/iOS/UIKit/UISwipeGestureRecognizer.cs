// Stand-in for UIKit.UISwipeGestureRecognizer (iOS SDK).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UISwipeGestureRecognizer", true)]
	public class UISwipeGestureRecognizer : UIGestureRecognizer {
		public UISwipeGestureRecognizer () { }
		public UISwipeGestureRecognizer (Action action) : base (action) { }
		public UISwipeGestureRecognizer (Action<UISwipeGestureRecognizer> action) { AddTarget (action); }
		protected UISwipeGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UISwipeGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual UISwipeGestureRecognizerDirection Direction { get; set; } = UISwipeGestureRecognizerDirection.Right;
		public virtual nuint NumberOfTouchesRequired { get; set; } = 1;
	}

	[Flags]
	public enum UISwipeGestureRecognizerDirection : ulong {
		Right = 1 << 0,
		Left = 1 << 1,
		Up = 1 << 2,
		Down = 1 << 3,
	}
}
