/*
 * Boxes any managed object in an NSObject so it can pass through native APIs; ToString forwards to
 * the wrapped value.
 */
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.Maui.Core.iOS.Internal;

public class CSObjectWrapper : NSObject {
	public static CSObjectWrapper Wrap(object value) {
		return new CSObjectWrapper(value);
	}
	[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Ignore")]
	public object Object { get; }
	CSObjectWrapper(object obj) {
		Object = obj;
	}
	public override string ToString() {
		return Object?.ToString();
	}
}
