// Stand-in for UIKit.UISceneActivationState (iOS SDK).
namespace UIKit {
	public enum UISceneActivationState : long {
		Unattached = -1,
		ForegroundActive = 0,
		ForegroundInactive = 1,
		Background = 2,
	}
}
