// Stand-in for UIKit.UIViewAnimationCurve (iOS SDK).
namespace UIKit {
	public enum UIViewAnimationCurve : long {
		EaseInOut,
		EaseIn,
		EaseOut,
		Linear,
	}
}
