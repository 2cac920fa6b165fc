// Stand-in for the Photos namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Photos {
	internal static class PhotosNamespace {
	}
}
