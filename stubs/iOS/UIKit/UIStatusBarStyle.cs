// Stand-in for UIKit.UIStatusBarStyle (iOS SDK).
namespace UIKit {
	public enum UIStatusBarStyle : long {
		Default = 0,
		LightContent = 1,
		DarkContent = 3,
	}
}
