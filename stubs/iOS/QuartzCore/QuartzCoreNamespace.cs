// Stand-in for the QuartzCore namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace QuartzCore {
	internal static class QuartzCoreNamespace {
	}
}
