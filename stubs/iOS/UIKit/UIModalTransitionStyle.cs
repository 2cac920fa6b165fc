// Stand-in for UIKit.UIModalTransitionStyle (iOS SDK).
namespace UIKit {
	public enum UIModalTransitionStyle : long {
		CoverVertical = 0,
		FlipHorizontal = 1,
		CrossDissolve = 2,
		PartialCurl = 3,
	}
}
