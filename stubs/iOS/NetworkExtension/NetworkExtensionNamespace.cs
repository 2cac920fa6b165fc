// Stand-in for the NetworkExtension namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace NetworkExtension {
	internal static class NetworkExtensionNamespace {
	}
}
