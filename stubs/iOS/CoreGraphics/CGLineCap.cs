// Stand-in for CoreGraphics.CGLineCap (iOS SDK).
namespace CoreGraphics {
	public enum CGLineCap : int {
		Butt,
		Round,
		Square,
	}
}
