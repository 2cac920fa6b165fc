using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Builds the arguments with which a data control collects a column's values for its filtering
	/// UI (value lists, counts) and for filter summaries.
	/// </summary>
	public static class ColumnValuesArgumentsHelper {
		/// <summary>
		/// The values of a column for its filter list: taken under the given filter (the control's
		/// filter without this column's own part) rather than the applied one, with null and empty
		/// text read alike.
		/// </summary>
		public static ColumnValuesArguments CreateColumnValuesArgs(string fieldName, FilteringUIContext context, CriteriaOperator filter, bool forceIsColumnFiltered, bool roundDateTime) {
			return new ColumnValuesArguments(filter, true, roundDateTime, true);
		}
		public static ColumnValuesArguments GetColumnValuesArgs(CriteriaOperator filter, bool ignoreAppliedFilter, bool roundDateTime, bool implyNullLikeEmptyStringWhenFiltering) {
			return new ColumnValuesArguments(filter, ignoreAppliedFilter, roundDateTime, implyNullLikeEmptyStringWhenFiltering);
		}
	}
}
