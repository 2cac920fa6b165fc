/*
 * Identifiers for grid display formats and summary captions, numbered from 0 in declaration order,
 * so inserting a member shifts every later value.
 */
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
	public enum GridStringId {
		GridOutlookIntervals,
		/// <summary>
		/// Hidden from IntelliSense by EditorBrowsable Never, yet still public and usable from
		/// code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] EditorFormPage_Save,
		[EditorBrowsable(EditorBrowsableState.Never)] EditorFormPage_EditValues,
		TotalSummaryDisplayFormat,
		GroupSummaryCountDisplayFormat,
		GroupCaptionDisplayFormat,
		GroupSummaryShortDisplayFormat,
		GroupSummaryDisplayFormat,
		GroupIntervalYearDisplayFormat,
		GroupIntervalMonthDisplayFormat,
		Caption_SummaryNone,
		Caption_SummarySum,
		Caption_SummaryMin,
		Caption_SummaryMax,
		Caption_SummaryCount,
		Caption_SummaryAverage,
		Caption_SummaryCustom
	}
}
