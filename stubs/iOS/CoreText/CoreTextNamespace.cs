// Stand-in for the CoreText namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreText {
	internal static class CoreTextNamespace {
	}
}
