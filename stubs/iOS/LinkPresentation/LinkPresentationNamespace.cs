// Stand-in for the LinkPresentation namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace LinkPresentation {
	internal static class LinkPresentationNamespace {
	}
}
