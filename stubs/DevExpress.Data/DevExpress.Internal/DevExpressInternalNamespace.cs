// Stand-in for the DevExpress.Internal namespace of the DevExpress.Data package: named in a `using`; its types are added here as the code needs them.
namespace DevExpress.Internal {
	internal static class DevExpressInternalNamespace {
	}
}
