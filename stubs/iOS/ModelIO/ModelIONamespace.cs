// Stand-in for the ModelIO namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace ModelIO {
	internal static class ModelIONamespace {
	}
}
