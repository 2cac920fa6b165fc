// Stand-in for the Social namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Social {
	internal static class SocialNamespace {
	}
}
