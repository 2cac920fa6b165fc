// Stand-in for UIKit.UIKeyboardAppearance (iOS SDK).
namespace UIKit {
	public enum UIKeyboardAppearance : long {
		Default = 0,
		Dark = 1,
		Light = 2,
		Alert = Dark,
	}
}
