/*
 * Three calendar view levels; Month is 0 and the default.
 */
namespace DevExpress.Maui.Editors {
	public enum DXCalendarViewType {
		Month,
		Year,
		Decade,
	}
}
