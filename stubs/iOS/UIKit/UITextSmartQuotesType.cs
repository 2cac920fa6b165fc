// Stand-in for UIKit.UITextSmartQuotesType (iOS SDK).
namespace UIKit {
	public enum UITextSmartQuotesType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
