/*
 * Flags enum where Start is 1 and End is 2, so Both equals 3 and None 0.
 */
using System;

namespace DevExpress.Maui.DataGrid {
	[Flags]
	public enum FullSwipeMode {
		None = 0,
		Start = 1 << 0,
		End = 1 << 1,
		Both = Start | End
	}
}
