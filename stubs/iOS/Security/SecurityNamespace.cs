// Stand-in for the Security namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Security {
	internal static class SecurityNamespace {
	}
}
