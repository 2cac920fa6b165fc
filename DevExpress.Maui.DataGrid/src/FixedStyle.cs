/*
 * Three fixing options; None is 0 and therefore the default value.
 */
namespace DevExpress.Maui.DataGrid {
	public enum FixedStyle {
		None,
		Start,
		End
	}
}
