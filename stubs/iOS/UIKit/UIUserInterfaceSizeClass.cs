// Stand-in for UIKit.UIUserInterfaceSizeClass (iOS SDK).
namespace UIKit {
	public enum UIUserInterfaceSizeClass : long {
		Unspecified = 0,
		Compact = 1,
		Regular = 2,
	}
}
