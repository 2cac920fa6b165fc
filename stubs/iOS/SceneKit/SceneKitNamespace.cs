// Stand-in for the SceneKit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace SceneKit {
	internal static class SceneKitNamespace {
	}
}
