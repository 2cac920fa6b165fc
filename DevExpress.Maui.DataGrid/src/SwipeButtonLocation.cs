/*
 * Internal enum of two sides, Start and End; Start is 0 and thus the default.
 */
namespace DevExpress.Maui.DataGrid {
	enum SwipeButtonLocation {
		Start,
		End
	}
}
