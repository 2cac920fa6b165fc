/*
 * Editor border styles as NSInteger values counted from zero.
 */
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Native]
	public enum DXBorderMode : long {
		None = 0L,
		Outlined,
		Filled
	}
}
