// The DevExpress.iOS.EditorsInternal namespace of the DevExpress iOS libraries: the bindings name it in a `using`; no type of it is bound.
namespace DevExpress.iOS.EditorsInternal {
	static class NamespaceMarker { }
}
