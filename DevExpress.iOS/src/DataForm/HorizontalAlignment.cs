/*
 * Four horizontal alignments, Stretch among them, as NSInteger values.
 */
using ObjCRuntime;

namespace DevExpress.iOS.DataForm {
	[Native]
	public enum HorizontalAlignment : long {
		Left = 0L,
		Right = 1L,
		Center = 2L,
		Stretch = 3L
	}
}
