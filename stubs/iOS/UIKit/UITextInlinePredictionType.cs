// Stand-in for UIKit.UITextInlinePredictionType (iOS SDK).
namespace UIKit {
	public enum UITextInlinePredictionType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
