// Stand-in for Foundation.NSUnderlineStyle (iOS SDK).
namespace Foundation {
	[Flags]
	public enum NSUnderlineStyle : long {
		None = 0x00,
		Single = 0x01,
		Thick = 0x02,
		Double = 0x09,
		PatternDot = 0x0100,
		PatternDash = 0x0200,
		ByWord = 0x8000,
	}
}
