// Stand-in for the WebKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace WebKit {
	internal static class WebKitNamespace {
	}
}
