/*
 * Five iOS calendar cell kinds; Day is 0 and the default.
 */
namespace DevExpress.Maui.Editors.iOS.Internal {
	public enum DXCalendarCellType {
		Day,
		DayOfWeek,
		Month,
		Year,
		Header
	}
}
