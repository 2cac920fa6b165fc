// Stand-in for the SafariServices namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace SafariServices {
	internal static class SafariServicesNamespace {
	}
}
