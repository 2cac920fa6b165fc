// Stand-in for UIKit.UITouchPhase (iOS SDK).
namespace UIKit {
	public enum UITouchPhase : long {
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Cancelled = 4,
	}
}
