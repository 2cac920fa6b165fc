// Stand-in for UIKit.UIInterfaceOrientationMask (iOS SDK).
namespace UIKit {
	/// <summary>
	/// Orientation bits, combinable as flags.
	/// </summary>
	[Flags]
	public enum UIInterfaceOrientationMask : ulong {
		Portrait = 1 << 1,
		LandscapeLeft = 1 << 4,
		LandscapeRight = 1 << 3,
		PortraitUpsideDown = 1 << 2,
		Landscape = LandscapeLeft | LandscapeRight,
		All = Portrait | PortraitUpsideDown | LandscapeLeft | LandscapeRight,
		AllButUpsideDown = Portrait | LandscapeLeft | LandscapeRight,
	}
}
