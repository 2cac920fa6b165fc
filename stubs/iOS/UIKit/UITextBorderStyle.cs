// Stand-in for UIKit.UITextBorderStyle (iOS SDK).
namespace UIKit {
	public enum UITextBorderStyle : long {
		None,
		Line,
		Bezel,
		RoundedRect
	}
}
