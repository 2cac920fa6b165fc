// Stand-in for UIKit.UITextSmartInsertDeleteType (iOS SDK).
namespace UIKit {
	public enum UITextSmartInsertDeleteType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
