// Stand-in for UIKit.UIViewAnimationOptions (iOS SDK).
namespace UIKit {
	[Flags]
	public enum UIViewAnimationOptions : ulong {
		LayoutSubviews = 1 << 0,
		AllowUserInteraction = 1 << 1,
		BeginFromCurrentState = 1 << 2,
		Repeat = 1 << 3,
		Autoreverse = 1 << 4,
		CurveEaseInOut = 0 << 16,
		CurveEaseIn = 1 << 16,
		CurveEaseOut = 2 << 16,
		CurveLinear = 3 << 16,
		TransitionNone = 0 << 20,
		TransitionCrossDissolve = 5 << 20,
	}
}
