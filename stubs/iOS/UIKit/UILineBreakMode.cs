// Stand-in for UIKit.UILineBreakMode (iOS SDK).
namespace UIKit {
	public enum UILineBreakMode : long {
		WordWrap = 0,
		CharacterWrap = 1,
		Clip = 2,
		HeadTruncation = 3,
		TailTruncation = 4,
		MiddleTruncation = 5,
	}
}
