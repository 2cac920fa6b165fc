using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid.Internal {
	/// <summary>
	/// The grid's summary texts, built with Core's DisplayTextHelper and the grid's localized
	/// templates: {0} is the summary's caption (SUM, COUNT, ...), {1} the column's caption and {2}
	/// the value. A summary's own display format, when set, gives the whole text.
	/// </summary>
	static class DisplayTextHelperExtensions {
		public static string GetTotalSummaryString(this DisplayTextHelper helper, string columnDisplayFormat, DataSummary summary, object value) {
			if(value == null) return string.Empty;
			if(!string.IsNullOrEmpty(summary.DisplayFormat))
				return helper.GetDisplayText(summary.DisplayFormat, value);
			string text = GetValueText(helper, columnDisplayFormat, summary.Type, value);
			return string.Format(GridLocalizer.GetString(GridStringId.TotalSummaryDisplayFormat), GetSummaryCaption(summary.Type), summary.FieldName, text);
		}
		public static string GetGroupSummaryString(this DisplayTextHelper helper, string columnDisplayFormat, string summaryDisplayFormat, string fieldName, DataSummaryType type, object value, string columnCaption) {
			if(value == null) return string.Empty;
			if(!string.IsNullOrEmpty(summaryDisplayFormat))
				return helper.GetDisplayText(summaryDisplayFormat, value);
			string text = GetValueText(helper, columnDisplayFormat, type, value);
			GridStringId template = type == DataSummaryType.Count ? GridStringId.GroupSummaryCountDisplayFormat : GridStringId.GroupSummaryDisplayFormat;
			return string.Format(GridLocalizer.GetString(template), GetSummaryCaption(type), columnCaption ?? fieldName, text);
		}
		static string GetValueText(DisplayTextHelper helper, string columnDisplayFormat, DataSummaryType type, object value) {
			// A count is a number of rows, not a value of the column, so the column's format does not apply.
			if(type == DataSummaryType.Count || string.IsNullOrEmpty(columnDisplayFormat))
				return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
			return helper.GetDisplayText(columnDisplayFormat, value);
		}
		static string GetSummaryCaption(DataSummaryType type) {
			switch(type) {
				case DataSummaryType.Sum: return GridLocalizer.GetString(GridStringId.Caption_SummarySum);
				case DataSummaryType.Min: return GridLocalizer.GetString(GridStringId.Caption_SummaryMin);
				case DataSummaryType.Max: return GridLocalizer.GetString(GridStringId.Caption_SummaryMax);
				case DataSummaryType.Count: return GridLocalizer.GetString(GridStringId.Caption_SummaryCount);
				case DataSummaryType.Average: return GridLocalizer.GetString(GridStringId.Caption_SummaryAverage);
				case DataSummaryType.Custom: return GridLocalizer.GetString(GridStringId.Caption_SummaryCustom);
				default: return GridLocalizer.GetString(GridStringId.Caption_SummaryNone);
			}
		}
	}
}
