/*
 * Builds and reads decimal range filters for a column. BuildFilterCore emits a Between criterion
 * when the column's restrictions allow it, otherwise a >= and <= pair joined by And, and null if
 * neither is allowed. ParseFilter turns the current Filter back into a From/To pair, trying the
 * between form first and then a grouped regular range.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    public class FilterNumericRangeModel : FilterRangeModelBase<decimal> {
        internal FilterNumericRangeModel(FilterModelClient client, object element) : base(client, element) { }
        protected override CriteriaOperator BuildFilterCore() {
            // Between is preferred when both forms are allowed; for From 10, To 20 it yields
            // PropertyName between 10 and 20, otherwise PropertyName >= 10 And PropertyName <= 20.
            if(IsBetweenAllowed())
                return new BetweenOperator(PropertyName, From, To);
            if(IsGreaterLessAllowed())
                return new BinaryOperator(PropertyName, From, BinaryOperatorType.GreaterOrEqual)
                    & new BinaryOperator(PropertyName, To, BinaryOperatorType.LessOrEqual);
            return null;
        }
        protected override Tuple<decimal, decimal> ParseFilter() {
            // Only the three-argument (name, from, to) handler produces a pair, converting both
            // bounds to decimal; criteria handled by the other slots give no range here.
            var range = Filter.Map<Tuple<decimal, decimal>>(
                null, null, null,
                (name, from, to) => {
                    return new Tuple<decimal, decimal>(Convert.ToDecimal(from), Convert.ToDecimal(to));
                },
                null, null, null, null,
                _ => null,
                null
            );
            if(range == null) {
                // The fallback covers grouped criteria, such as the >=/<= pair that
                // BuildFilterCore creates when Between is not allowed.
                range = (Filter as GroupOperator)
                    .With(x => {
                        Tuple<object, object> valueRange = CriteriaRangeHelper.TryConvertToValueRange(CriteriaRangeHelper.TryGetRegularRange<decimal>(x, true));
                        if(valueRange == null)
                            return null;
                        return new Tuple<decimal, decimal>(Convert.ToDecimal(valueRange.Item1), Convert.ToDecimal(valueRange.Item2));
                    });
            }
            return range;
        }
        protected override Tuple<decimal, decimal> ValidateRange(Tuple<object, object> range) {
            // Both ends go through Convert.ToDecimal, so a value that cannot convert makes Convert
            // throw.
            return new Tuple<decimal, decimal>(Convert.ToDecimal(range.Item1), Convert.ToDecimal(range.Item2));
        }
        internal override bool CanBuildFilterCore() {
            Column.GetFilterRestrictions();
            // Building is possible if either filter form is permitted by the column's
            // restrictions.
            return IsBetweenAllowed() || IsGreaterLessAllowed();
        }
       
        bool IsGreaterLessAllowed() {
            AllowedBinaryFilters filter = Column.GetFilterRestrictions().AllowedBinaryFilters;
            // Both flags are needed because a closed range uses both a lower and an upper
            // comparison.
            return filter.HasFlag(AllowedBinaryFilters.LessOrEqual) && filter.HasFlag(AllowedBinaryFilters.GreaterOrEqual);
        }
        bool IsBetweenAllowed() {
            return Column.GetFilterRestrictions().AllowedBetweenFilters.HasFlag(AllowedBetweenFilters.Between);
        }
    }
}
