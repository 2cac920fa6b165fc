// Stand-in for UIKit.UITextAutocorrectionType (iOS SDK).
namespace UIKit {
	public enum UITextAutocorrectionType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
