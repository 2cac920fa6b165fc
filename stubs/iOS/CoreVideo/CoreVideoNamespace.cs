// Stand-in for the CoreVideo namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreVideo {
	internal static class CoreVideoNamespace {
	}
}
