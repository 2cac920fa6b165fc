// The DevExpress.iOS.Utils namespace of the DevExpress iOS libraries: the bindings name it in a `using`; no type of it is bound.
namespace DevExpress.iOS.Utils {
	static class NamespaceMarker { }
}
