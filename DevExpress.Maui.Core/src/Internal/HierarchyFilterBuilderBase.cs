using System;
using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Builds a column's filter from the values checked in a (possibly hierarchical) value list.
	/// A partly checked parent value adds "parent = value And (its children's filter)".
	/// </summary>
	abstract class HierarchyFilterBuilderBase {
		protected HierarchyFilterBuilderBase(string propertyName, Func<string, CriteriaOperator> getBlanksFilter, Func<string, bool> getUseDateRangeFilter) {
			PropertyName = propertyName;
			GetBlanksFilter = getBlanksFilter;
			GetUseDateRangeFilter = getUseDateRangeFilter;
		}
		public string PropertyName { get; }
		protected Func<string, CriteriaOperator> GetBlanksFilter { get; }
		protected Func<string, bool> GetUseDateRangeFilter { get; }
		public CriteriaOperator BuildSingleValueFilter(object value, bool invert) => BuildSingleValueFilterCore(value, invert);
		/// <summary>
		/// Null, meaning no filter, when nullOnNoUncheckedValues is set and every value is
		/// checked.
		/// </summary>
		internal CriteriaOperator BuildValuesFilter(FilterRestrictions filterRestrictions, CheckedValuesInfo checkedValuesInfo, bool nullOnNoUncheckedValues) {
			if(nullOnNoUncheckedValues && checkedValuesInfo.IndeterminateValues.Count == 0 && (checkedValuesInfo.GetUncheckedValues?.Invoke()?.Count ?? 0) == 0)
				return null;
			var indeterminateFilter = CriteriaOperator.Or(checkedValuesInfo.IndeterminateValues.Select(x =>
				BuildSingleValueFilterCore(x.Value, false) & HierarchyFilterBuilderHelper.GetAppropriateBuilder(x.PropertyName, GetBlanksFilter, GetUseDateRangeFilter)
					.BuildValuesFilter(filterRestrictions, x.Children, false)));
			return BuildValuesFilterCore(filterRestrictions, checkedValuesInfo, nullOnNoUncheckedValues, indeterminateFilter);
		}
		protected abstract CriteriaOperator BuildSingleValueFilterCore(object value, bool invert);
		protected abstract CriteriaOperator BuildValuesFilterCore(FilterRestrictions filterRestrictions, CheckedValuesInfo checkedValuesInfo, bool nullOnNoUncheckedValues, CriteriaOperator indeterminateFilter);
	}
}
