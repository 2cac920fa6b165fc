// Stand-in for the Accelerate namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Accelerate {
	internal static class AccelerateNamespace {
	}
}
