using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A summary asked of a column's data: its kind, over the rows a filter selects.
	/// </summary>
	public sealed class FilteringColumnSummary {
		public SummaryItemType SummaryType { get; }
		public CriteriaOperator Filter { get; }
		public bool IgnoreNulls { get; }
		public FilteringColumnSummary(SummaryItemType summaryType, CriteriaOperator filter, bool ignoreNulls = true) {
			SummaryType = summaryType;
			Filter = filter;
			IgnoreNulls = ignoreNulls;
		}
	}
}
