// Stand-in for the StoreKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace StoreKit {
	internal static class StoreKitNamespace {
	}
}
