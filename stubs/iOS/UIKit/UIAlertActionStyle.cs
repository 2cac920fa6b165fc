// Stand-in for UIKit.UIAlertActionStyle (iOS SDK).
namespace UIKit {
	public enum UIAlertActionStyle : long {
		Default = 0,
		Cancel = 1,
		Destructive = 2,
	}
}
