using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	static class HierarchyFilterBuilderHelper {
		/// <summary>
		/// The builder for the property: whole days for a date column filtered by ranges, the
		/// values themselves otherwise.
		/// </summary>
		public static HierarchyFilterBuilderBase GetAppropriateBuilder(string propertyName, Func<string, CriteriaOperator> getBlanksFilter, Func<string, bool> getUseDateRangeFilter) {
			if(getUseDateRangeFilter != null && getUseDateRangeFilter(propertyName))
				return new HierarchyFilterBuilderDateRange(propertyName, getBlanksFilter, getUseDateRangeFilter);
			return new HierarchyFilterBuilderValues(propertyName, getBlanksFilter, getUseDateRangeFilter);
		}
		/// <summary>
		/// Null, DBNull and the empty string count as blank.
		/// </summary>
		public static bool IsBlank(object value) => value == null || value is DBNull || value is string s && s.Length == 0;
		public static bool IsFirstElementBlank(List<object> values) => values != null && values.Count > 0 && IsBlank(values[0]);
	}
}
