// Stand-in for UIKit.UITextAlignment (iOS SDK).
namespace UIKit {
	public enum UITextAlignment : long {
		Left = 0,
		Center = 1,
		Right = 2,
		Justified = 3,
		Natural = 4,
	}
}
