// Stand-in for the IOSurface namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace IOSurface {
	internal static class IOSurfaceNamespace {
	}
}
