// Stand-in for the Network namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Network {
	internal static class NetworkNamespace {
	}
}
