/*
 * Turns the checked values of one property into equality criteria. It joins three parts with Or:
 * the blanks filter, a filter on the remaining values, and the partly checked filter that the base
 * class builds from the children.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Filters by the checked values themselves: [P] = v for one, [P] In (...) for several, and
	/// the blanks filter when the blank value is checked.
	/// </summary>
	class HierarchyFilterBuilderValues : HierarchyFilterBuilderBase {
		public HierarchyFilterBuilderValues(string propertyName, Func<string, CriteriaOperator> getBlanksFilter, Func<string, bool> getUseDateRangeFilter) : base(propertyName, getBlanksFilter, getUseDateRangeFilter) { }
		protected override CriteriaOperator BuildSingleValueFilterCore(object value, bool invert) {
			return new BinaryOperator(PropertyName, value, invert ? BinaryOperatorType.NotEqual : BinaryOperatorType.Equal);
		}
		protected override CriteriaOperator BuildValuesFilterCore(FilterRestrictions filterRestrictions, CheckedValuesInfo checkedValuesInfo, bool nullOnNoUncheckedValues, CriteriaOperator indeterminateFilter) {
			// Blank values are left out of the In list here, because a checked blank is covered by
			// the blanks filter below.
			var values = checkedValuesInfo.CheckedValues.Where(x => !HierarchyFilterBuilderHelper.IsBlank(x)).ToList();
			CriteriaOperator filter = null;
			if(checkedValuesInfo.CheckedValues.Any(HierarchyFilterBuilderHelper.IsBlank))
				filter = GetBlanksFilter(PropertyName);
			CriteriaOperator valuesFilter = values.Count == 0 ? null
				: values.Count == 1 ? BuildSingleValueFilterCore(values[0], false)
				: new InOperator(PropertyName, values);
			// The | operator skips null operands, so checked values a and b with nothing blank or
			// partly checked give [P] In (a, b), and nothing checked gives null.
			return filter | valuesFilter | indeterminateFilter;
		}
	}
}
