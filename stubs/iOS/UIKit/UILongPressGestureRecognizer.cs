// Stand-in for UIKit.UILongPressGestureRecognizer (iOS SDK).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Long press; its duration, movement and touch settings are only stored.
	/// </summary>
	[Register ("UILongPressGestureRecognizer", true)]
	public class UILongPressGestureRecognizer : UIGestureRecognizer {
		public UILongPressGestureRecognizer () { }
		public UILongPressGestureRecognizer (Action action) : base (action) { }
		public UILongPressGestureRecognizer (Action<UILongPressGestureRecognizer> action) { AddTarget (action); }
		protected UILongPressGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UILongPressGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual double MinimumPressDuration { get; set; } = 0.5;
		public virtual nfloat AllowableMovement { get; set; } = 10;
		public virtual nuint NumberOfTouchesRequired { get; set; } = 1;
	}
}
