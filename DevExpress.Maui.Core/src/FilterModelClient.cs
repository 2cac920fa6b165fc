using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A filter model's link to its filtering context: its property, its column, its value lists
	/// and the way its filter reaches the data control.
	/// </summary>
	public sealed class FilterModelClient {
		readonly FilteringUIContext context;
		public string PropertyName { get; }
		/// <summary>
		/// The distinct values of the property (with counts when asked), within the filters of
		/// the other columns, or over all rows when values out of the filter are shown.
		/// </summary>
		public Func<CountsIncludeMode, bool, Task<UniqueValues>> GetUniqueValues { get; }
		/// <summary>
		/// The distinct values of a child property of a hierarchy (root, filter, counts mode,
		/// values out of filter, child).
		/// </summary>
		public Func<string, CriteriaOperator, CountsIncludeMode, bool, string, Task<UniqueValues>> GetGroupUniqueValues { get; }
		internal FilterModelClient(FilteringUIContext context, string propertyName, Func<CountsIncludeMode, bool, Task<UniqueValues>> getUniqueValues, Func<string, CriteriaOperator, CountsIncludeMode, bool, string, Task<UniqueValues>> getGroupUniqueValues) {
			this.context = context;
			PropertyName = propertyName;
			GetUniqueValues = getUniqueValues;
			GetGroupUniqueValues = getGroupUniqueValues;
		}
		public FilteringColumn GetColumn() => context.GetColumn(PropertyName);
		public void ApplyFilter(Lazy<CriteriaOperator> filter) => context.ApplyColumnFilter(PropertyName, filter?.Value);
		public void ResetFilter() => context.ApplyColumnFilter(PropertyName, null);
		/// <summary>
		/// The number of rows each filter would leave, within the other columns' filters.
		/// </summary>
		public int[] GetCounts(IEnumerable<CriteriaOperator> filters) => context.GetCounts(PropertyName, filters);
		/// <summary>
		/// A client for another property (null keeps this one) or with other value loaders (null
		/// keeps these).
		/// </summary>
		public FilterModelClient Update(string propertyName, Func<CountsIncludeMode, bool, Task<UniqueValues>> getUniqueValues, Func<string, CriteriaOperator, CountsIncludeMode, bool, string, Task<UniqueValues>> getGroupUniqueValues) {
			return new FilterModelClient(context, propertyName ?? PropertyName, getUniqueValues ?? GetUniqueValues, getGroupUniqueValues ?? GetGroupUniqueValues);
		}
	}
}
