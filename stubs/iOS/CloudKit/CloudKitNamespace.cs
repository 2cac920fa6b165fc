// Stand-in for the CloudKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CloudKit {
	internal static class CloudKitNamespace {
	}
}
