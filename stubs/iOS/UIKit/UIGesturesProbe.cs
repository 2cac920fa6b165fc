// Stand-in for UIKit.UIGesturesProbe (iOS SDK): asks about two gesture recognizers.
namespace UIKit {
	public delegate bool UIGesturesProbe (UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer);
}
