// Stand-in for UIKit.UITableViewScrollPosition (iOS SDK).
namespace UIKit {
	public enum UITableViewScrollPosition : long {
		None = 0,
		Top = 1,
		Middle = 2,
		Bottom = 3,
	}
}
