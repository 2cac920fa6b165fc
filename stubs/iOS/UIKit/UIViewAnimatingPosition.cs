// Stand-in for UIKit.UIViewAnimatingPosition (iOS SDK).
namespace UIKit {
	public enum UIViewAnimatingPosition : long {
		End,
		Start,
		Current,
	}
}
