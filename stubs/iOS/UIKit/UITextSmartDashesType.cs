// Stand-in for UIKit.UITextSmartDashesType (iOS SDK).
namespace UIKit {
	public enum UITextSmartDashesType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
