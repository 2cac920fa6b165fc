/*
 * Flags enum whose power-of-two values combine, e.g. Bold | Italic is 3; Regular 0 means no flag.
 */
using System;

namespace DevExpress.Maui.DataGrid {
	[Flags]
	public enum FontStyle {
		Regular = 0,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Strikethrough = 8
	}
}
