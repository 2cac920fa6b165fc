// Stand-in for UIKit.UIWritingToolsResultOptions (iOS SDK).
namespace UIKit {
	[Flags]
	public enum UIWritingToolsResultOptions : ulong {
		Default = 0,
		PlainText = 1 << 0,
		RichText = 1 << 1,
		List = 1 << 2,
		Table = 1 << 3,
	}
}
