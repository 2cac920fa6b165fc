// Stand-in for UIKit.UITextSpellCheckingType (iOS SDK).
namespace UIKit {
	public enum UITextSpellCheckingType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
