// Stand-in for UIKit.UIGestureRecognizerState (iOS SDK).
namespace UIKit {
	public enum UIGestureRecognizerState : long {
		Possible = 0,
		Began = 1,
		Changed = 2,
		Ended = 3,
		Cancelled = 4,
		Failed = 5,
		Recognized = Ended,
	}
}
