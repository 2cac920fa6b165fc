/*
 * Builds filter criteria for a date property from DateTime values through
 * MultiselectRoundedDateTimeFilterHelper.DatesToCriteria. Single-value filters cannot be inverted.
 * For a checked set, the blanks filter (used when the first checked value is blank), the date
 * criteria and the indeterminate filter are combined with OR.
 */
using System;
using System.Linq;
using DevExpress.Data.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    class HierarchyFilterBuilderDateRange : HierarchyFilterBuilderBase {
        public HierarchyFilterBuilderDateRange(string propretyName, Func<string, CriteriaOperator> getBlanksFilter, Func<string, bool> getUseDateRangeFilter) : base(propretyName, getBlanksFilter, getUseDateRangeFilter) { }
        protected override CriteriaOperator BuildSingleValueFilterCore(object value, bool invert) {
            if(invert)
                throw new InvalidOperationException();
            // The value must be a DateTime or the cast throws; Yield wraps it as a one-item
            // sequence.
            return MultiselectRoundedDateTimeFilterHelper.DatesToCriteria(PropertyName, ((DateTime)value).Yield(), false);
        }
        protected override CriteriaOperator BuildValuesFilterCore(FilterRestrictions filterRestrictions, CheckedValuesInfo checkedValuesInfo, bool nullOnNoUncheckedValues, CriteriaOperator indeterminateFilter) {
            CriteriaOperator filter = null;
            if (HierarchyFilterBuilderHelper.IsFirstElementBlank(checkedValuesInfo.CheckedValues))
                filter = GetBlanksFilter(PropertyName);
            // OfType drops checked values that are not DateTime, such as blanks, so those are
            // covered only by the blanks filter.
            return filter | MultiselectRoundedDateTimeFilterHelper.DatesToCriteria(PropertyName, checkedValuesInfo.CheckedValues.OfType<DateTime>(), false) | indeterminateFilter;
        }
    }
}
