// The DevExpress.Shared.Implementation namespace of the DevExpress iOS libraries: the bindings name it in a `using`; no type of it is bound.
namespace DevExpress.Shared.Implementation {
	static class NamespaceMarker { }
}
