// Stand-in for the CoreMotion namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreMotion {
	internal static class CoreMotionNamespace {
	}
}
