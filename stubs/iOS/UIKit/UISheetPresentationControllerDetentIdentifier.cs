// Stand-in for UIKit.UISheetPresentationControllerDetentIdentifier (iOS SDK). A custom detent's
// identifier reads as Unknown.
namespace UIKit {
	public enum UISheetPresentationControllerDetentIdentifier : long {
		Unknown = -1,
		Medium = 0,
		Large = 1,
	}
}
