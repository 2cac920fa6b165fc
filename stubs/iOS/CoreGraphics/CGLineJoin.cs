// Stand-in for CoreGraphics.CGLineJoin (iOS SDK).
namespace CoreGraphics {
	public enum CGLineJoin : int {
		Miter,
		Round,
		Bevel,
	}
}
