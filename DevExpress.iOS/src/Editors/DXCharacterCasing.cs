/*
 * Casing modes for editor text as NSInteger values, with Normal zero.
 */
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Native]
	public enum DXCharacterCasing : long {
		Normal = 0,
		Upper,
		Lower
	}
}
