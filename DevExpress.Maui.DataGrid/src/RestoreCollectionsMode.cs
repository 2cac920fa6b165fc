/*
 * Obsolete two-value enum hidden from IntelliSense; using it raises a build warning rather than an
 * error, since the Obsolete flag is false.
 */
using System;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This member is obsolete since v24.1 and may stop working in upcoming releases.", false)]
	public enum RestoreCollectionsMode {
		Reset,
		Apply
	}
}
