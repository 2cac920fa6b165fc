// Stand-in for DevExpress.Data.Helpers.BaseGridColumnInfo (DevExpress.Data).
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraGrid;
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// How one column's values are compared and grouped: by value, by display text, or by the
	/// client's custom handlers, and (for grouping) by the group interval's part of the value.
	/// </summary>
	public class BaseGridColumnInfo {
		bool required;
		public BaseGridColumnInfo(BaseFilterData data, object column) {
			Data = data;
			Column = column;
		}
		public BaseFilterData Data { get; }
		public object Column { get; }
		public virtual bool Required { get => required; set => required = value; }
		public ColumnSortMode SortMode { get; set; }
		public ColumnGroupInterval GroupInterval { get; set; }
		public virtual string GetDisplayText(int listSourceIndex, object val) => val?.ToString() ?? string.Empty;
		protected virtual int? RaiseCustomGroup(int listSourceRow1, int listSourceRow2, object value1, object value2, ColumnSortOrder columnSortOrder) => null;
		protected virtual int? RaiseCustomSort(int listSourceRow1, int listSourceRow2, object value1, object value2, ColumnSortOrder sortOrder) => null;
		/// <summary>Compares two rows' values as the sort mode says (custom handler first for Custom).</summary>
		public int? CompareSortValues(int listSourceRow1, int listSourceRow2, object value1, object value2, ColumnSortOrder sortOrder) {
			if(SortMode == ColumnSortMode.Custom) {
				int? custom = RaiseCustomSort(listSourceRow1, listSourceRow2, value1, value2, sortOrder);
				if(custom.HasValue) return custom;
			}
			if(SortMode == ColumnSortMode.DisplayText)
				return GridDataController.CompareValues(GetDisplayText(listSourceRow1, value1), GetDisplayText(listSourceRow2, value2));
			return null;
		}
		/// <summary>The sort comparer of this column, for a data controller to call per pair of cells.</summary>
		public ExpressiveSortInfo.Cell GetCompareSortValuesInfo(Type baseExtractorType, ColumnSortOrder order) =>
			new ExpressiveSortInfo.Cell((r1, r2, v1, v2) => CompareSortValues(r1, r2, v1, v2, order));
		/// <summary>The group comparer of this column (0 = same group).</summary>
		public ExpressiveSortInfo.Cell GetCompareGroupValuesInfo(Type baseExtractorType) =>
			new ExpressiveSortInfo.Cell((r1, r2, v1, v2) => CompareGroupValues(r1, r2, v1, v2));
		/// <summary>0 when both rows fall into one group, otherwise the order of their groups.</summary>
		public int? CompareGroupValues(int listSourceRow1, int listSourceRow2, object value1, object value2) {
			if(SortMode == ColumnSortMode.Custom) {
				int? custom = RaiseCustomGroup(listSourceRow1, listSourceRow2, value1, value2, ColumnSortOrder.Ascending);
				if(custom.HasValue) return custom;
			}
			if(GroupInterval == ColumnGroupInterval.DisplayText)
				return GridDataController.CompareValues(GetDisplayText(listSourceRow1, value1), GetDisplayText(listSourceRow2, value2));
			return GridDataController.CompareValues(UpdateGroupDisplayValue(value1), UpdateGroupDisplayValue(value2));
		}
		/// <summary>The part of a value its group is named by (the date, month, first letter ...).</summary>
		public object UpdateGroupDisplayValue(object value) {
			if(value is DateTime date) {
				switch(GroupInterval) {
					case ColumnGroupInterval.Date: return date.Date;
					case ColumnGroupInterval.DateMonth: return new DateTime(date.Year, date.Month, 1);
					case ColumnGroupInterval.DateYear: return new DateTime(date.Year, 1, 1);
					case ColumnGroupInterval.Month: return date.Month;
					case ColumnGroupInterval.Year: return date.Year;
					case ColumnGroupInterval.DayOfWeek: return date.DayOfWeek;
					case ColumnGroupInterval.DayOfYear: return date.DayOfYear;
					case ColumnGroupInterval.Hour: return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0);
					case ColumnGroupInterval.Minute: return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
				}
			}
			if(GroupInterval == ColumnGroupInterval.Alphabetical && value != null) {
				string text = value.ToString();
				return text.Length == 0 ? text : char.ToUpper(text[0], CultureInfo.CurrentCulture).ToString();
			}
			return value;
		}
		public string GetGroupDisplayText(object groupValue, string displayText) => displayText;
		/// <summary>The format a group row shows its value in, or null to use the column's display text.</summary>
		public FormatInfo GetColumnGroupFormat() {
			switch(GroupInterval) {
				case ColumnGroupInterval.Date: return new FormatInfo("d");
				case ColumnGroupInterval.DateMonth: return new FormatInfo("MMMM yyyy");
				case ColumnGroupInterval.DateYear: return new FormatInfo("yyyy");
				case ColumnGroupInterval.Hour: return new FormatInfo("g");
				case ColumnGroupInterval.Minute: return new FormatInfo("g");
				default: return null;
			}
		}
	}
}
