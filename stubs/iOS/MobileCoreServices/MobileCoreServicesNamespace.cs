// Stand-in for the MobileCoreServices namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace MobileCoreServices {
	internal static class MobileCoreServicesNamespace {
	}
}
