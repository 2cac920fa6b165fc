// Stand-in for the CoreSpotlight namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreSpotlight {
	internal static class CoreSpotlightNamespace {
	}
}
