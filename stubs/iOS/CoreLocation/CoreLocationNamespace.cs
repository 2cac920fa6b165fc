// Stand-in for the CoreLocation namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreLocation {
	internal static class CoreLocationNamespace {
	}
}
