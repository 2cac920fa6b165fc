// Stand-in for the AVKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace AVKit {
	internal static class AVKitNamespace {
	}
}
