// Stand-in for the Vision namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Vision {
	internal static class VisionNamespace {
	}
}
