// Stand-in for DevExpress.Data.ColumnValuesArguments (DevExpress.Data).
using DevExpress.Data.Filtering;
namespace DevExpress.Data {
	/// <summary>Which values of a column to collect: under which filter, how many, and how nulls and dates are treated.</summary>
	public class ColumnValuesArguments {
		public ColumnValuesArguments() { }
		public ColumnValuesArguments(CriteriaOperator filter, bool ignoreAppliedFilter, bool roundDateTime, bool implyNullLikeEmptyStringWhenFiltering, int maxCount = -1) {
			Filter = filter;
			IgnoreAppliedFilter = ignoreAppliedFilter;
			RoundDateTime = roundDateTime;
			ImplyNullLikeEmptyStringWhenFiltering = implyNullLikeEmptyStringWhenFiltering;
			MaxCount = maxCount;
		}
		/// <summary>The most values to collect; negative means all, 0 none.</summary>
		public int MaxCount { get; set; } = -1;
		/// <summary>A filter the rows must also fit; null for none.</summary>
		public CriteriaOperator Filter { get; set; }
		/// <summary>True to take the rows regardless of the controller's own filter.</summary>
		public bool IgnoreAppliedFilter { get; set; }
		/// <summary>True to round date-time values to dates.</summary>
		public bool RoundDateTime { get; set; }
		/// <summary>True to count null and empty text as the same value.</summary>
		public bool ImplyNullLikeEmptyStringWhenFiltering { get; set; }
	}
}
