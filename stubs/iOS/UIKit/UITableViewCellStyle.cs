// Stand-in for UIKit.UITableViewCellStyle (iOS SDK).
namespace UIKit {
	public enum UITableViewCellStyle : long {
		Default = 0,
		Value1 = 1,
		Value2 = 2,
		Subtitle = 3,
	}
}
