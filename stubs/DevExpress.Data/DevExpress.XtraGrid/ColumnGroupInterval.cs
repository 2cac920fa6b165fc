// Stand-in for DevExpress.XtraGrid.ColumnGroupInterval (DevExpress.Data).
// The members follow DevExpress.Maui.Core.DataGroupInterval in the same order, so one converts to the other by a cast.
namespace DevExpress.XtraGrid {
	/// <summary>How rows are put into groups by a column's values.</summary>
	public enum ColumnGroupInterval {
		None,
		Default,
		Value,
		DisplayText,
		Alphabetical,
		Date,
		DateMonth,
		DateYear,
		DateRange,
		DayOfWeek,
		DayOfYear,
		Hour,
		Minute,
		Month,
		Year,
		System
	}
}
