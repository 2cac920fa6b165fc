// Stand-in for UIKit.UIKeyboardEventArgs (iOS SDK): a keyboard notification's frames and animation, read from its user info.
using CoreGraphics;
using Foundation;

namespace UIKit {
	public class UIKeyboardEventArgs : NSNotificationEventArgs {
		public UIKeyboardEventArgs (NSNotification notification) : base (notification) { }

		public CGRect FrameBegin => UIKeyboard.FrameBeginFromNotification (Notification);
		public CGRect FrameEnd => UIKeyboard.FrameEndFromNotification (Notification);
		public double AnimationDuration => UIKeyboard.AnimationDurationFromNotification (Notification);
		public UIViewAnimationCurve AnimationCurve => UIKeyboard.AnimationCurveFromNotification (Notification);
	}
}
