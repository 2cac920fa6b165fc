// Stand-in for UIKit.UIModalPresentationStyle (iOS SDK).
namespace UIKit {
	/// <summary>
	/// Presentation styles, UIKit's values.
	/// </summary>
	public enum UIModalPresentationStyle : long {
		FullScreen = 0,
		PageSheet = 1,
		FormSheet = 2,
		CurrentContext = 3,
		Custom = 4,
		OverFullScreen = 5,
		OverCurrentContext = 6,
		Popover = 7,
		None = -1,
		Automatic = -2,
	}
}
