using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// YearView is 1 and DecadeView is 2. Both follow from order alone.
	/// </summary>
	[Native]
	public enum DXCalendarViewType : long {
		MonthView = 0,
		YearView,
		DecadeView,
		// The names the MAUI calendar's view providers use for the same views.
		FirstView = MonthView,
		SecondView = YearView,
		ThirdView = DecadeView
	}
}
