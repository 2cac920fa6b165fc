/*
 * An empty subclass of GridSwipeItem, marked obsolete and hidden from editors, that adds no
 * behavior.
 */
using System;
using System.ComponentModel;
namespace DevExpress.Maui.DataGrid {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Use GridSwipeItem instead. This member is obsolete since v24.1 and may stop working in upcoming releases.", false)]
	public class SwipeItem : GridSwipeItem {
	}
}
