// Stand-in for the MapKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace MapKit {
	internal static class MapKitNamespace {
	}
}
