// Stand-in for the CoreImage namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreImage {
	internal static class CoreImageNamespace {
	}
}
