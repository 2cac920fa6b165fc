// Stand-in for the QuickLook namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace QuickLook {
	internal static class QuickLookNamespace {
	}
}
