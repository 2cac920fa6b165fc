// Stand-in for UIKit.UIApplicationState (iOS SDK).
namespace UIKit {
	public enum UIApplicationState : long {
		Active = 0,
		Inactive = 1,
		Background = 2,
	}
}
