// Stand-in for UIKit.UITextMathExpressionCompletionType (iOS SDK).
namespace UIKit {
	public enum UITextMathExpressionCompletionType : long {
		Default = 0,
		No = 1,
		Yes = 2,
	}
}
