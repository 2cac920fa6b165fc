/*
 * Three places a data form label can sit, as NSInteger values.
 */
using ObjCRuntime;

namespace DevExpress.iOS.DataForm {
	[Native]
	public enum EditorLabelPostion : long {
		Left = 0L,
		Right = 1L,
		Top = 2L
	}
}
