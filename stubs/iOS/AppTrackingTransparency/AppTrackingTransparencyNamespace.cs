// Stand-in for the AppTrackingTransparency namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace AppTrackingTransparency {
	internal static class AppTrackingTransparencyNamespace {
	}
}
