// Stand-in for the CoreServices namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreServices {
	internal static class CoreServicesNamespace {
	}
}
