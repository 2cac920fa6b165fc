// Stand-in for the CoreMedia namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreMedia {
	internal static class CoreMediaNamespace {
	}
}
