// Stand-in for UIKit.UIImageResizingMode (iOS SDK).
namespace UIKit {
	public enum UIImageResizingMode : long {
		Tile,
		Stretch,
	}
}
