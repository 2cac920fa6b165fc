// Stand-in for UIKit.UIGestureRecognizerDelegate (iOS SDK): the gesture recognizer delegate base class.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Answers with UIKit's defaults: a recognizer may begin and take touches, but never recognizes
	/// simultaneously or requires another's failure.
	/// </summary>
	[Register ("UIGestureRecognizerDelegate", false)]
	[Model]
	public class UIGestureRecognizerDelegate : NSObject, IUIGestureRecognizerDelegate {
		public UIGestureRecognizerDelegate () : base (NSObjectFlag.Empty) { IsDirectBinding = false; InitializeHandle (NativeHandle.Zero, "init"); }
		protected UIGestureRecognizerDelegate (NSObjectFlag t) : base (t) { }
		protected internal UIGestureRecognizerDelegate (NativeHandle handle) : base (handle) { }

		[Export ("gestureRecognizerShouldBegin:")]
		public virtual bool ShouldBegin (UIGestureRecognizer recognizer) => true;

		[Export ("gestureRecognizer:shouldRecognizeSimultaneouslyWithGestureRecognizer:")]
		public virtual bool ShouldRecognizeSimultaneously (UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer) => false;

		[Export ("gestureRecognizer:shouldReceiveTouch:")]
		public virtual bool ShouldReceiveTouch (UIGestureRecognizer recognizer, UITouch touch) => true;

		[Export ("gestureRecognizer:shouldRequireFailureOfGestureRecognizer:")]
		public virtual bool ShouldRequireFailureOf (UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer) => false;
	}
}
