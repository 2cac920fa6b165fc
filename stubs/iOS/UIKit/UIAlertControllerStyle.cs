// Stand-in for UIKit.UIAlertControllerStyle (iOS SDK).
namespace UIKit {
	public enum UIAlertControllerStyle : long {
		ActionSheet = 0,
		Alert = 1,
	}
}
