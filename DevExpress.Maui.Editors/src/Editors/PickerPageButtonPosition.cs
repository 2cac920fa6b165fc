/*
 * Two picker page button placements; Bottom is 0 and the default.
 */
namespace DevExpress.Maui.Editors {
	public enum PickerPageButtonPosition {
		Bottom,
		Title
	}
}
