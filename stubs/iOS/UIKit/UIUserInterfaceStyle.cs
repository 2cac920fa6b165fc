// Stand-in for UIKit.UIUserInterfaceStyle (iOS SDK).
namespace UIKit {
	public enum UIUserInterfaceStyle : long {
		Unspecified = 0,
		Light = 1,
		Dark = 2,
	}
}
