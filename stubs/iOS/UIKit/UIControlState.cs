// Stand-in for UIKit.UIControlState (iOS SDK).
namespace UIKit {
	[Flags]
	public enum UIControlState : ulong {
		Normal = 0,
		Highlighted = 1 << 0,
		Disabled = 1 << 1,
		Selected = 1 << 2,
		Focused = 1 << 3,
		Application = 0x00FF0000,
		Reserved = 0xFF000000,
	}
}
