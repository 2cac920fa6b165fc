using System;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// Range filter over whole days for date columns: From and To are both included.
	/// </summary>
	public class FilterDateRangeModel : FilterRangeModelBase<DateTime> {
		internal FilterDateRangeModel(FilterModelClient client, object element) : base(client, element) { }
		/// <summary>
		/// [P] >= From's day And [P] &lt; the day after To.
		/// </summary>
		protected override CriteriaOperator BuildFilterCore() {
			return new BinaryOperator(PropertyName, From.Date, BinaryOperatorType.GreaterOrEqual)
				& new BinaryOperator(PropertyName, To.Date.AddDays(1), BinaryOperatorType.Less);
		}
		protected override Tuple<DateTime, DateTime> ParseFilter() {
			var range = Filter.Map<Tuple<DateTime, DateTime>>(betweenMapper: (name, from, to) => Tuple.Create(Convert.ToDateTime(from), Convert.ToDateTime(to)));
			if(range != null)
				return range;
			var days = CriteriaRangeHelper.TryGetRegularRange<DateTime>(Filter as GroupOperator, false) ?? CriteriaRangeHelper.TryGetRegularRange<DateTime>(Filter as GroupOperator, true);
			if(days == null)
				return MixedRange(Filter as GroupOperator);
			return Tuple.Create(Convert.ToDateTime(days.Item1), Convert.ToDateTime(days.Item2));
		}
		/// <summary>
		/// The range this model builds itself: >= the first day, &lt; the day after the last.
		/// </summary>
		static Tuple<DateTime, DateTime> MixedRange(GroupOperator group) {
			if(group == null || group.OperatorType != GroupOperatorType.And || group.Operands.Count != 2)
				return null;
			if(group.Operands[0] is BinaryOperator a && a.OperatorType == BinaryOperatorType.GreaterOrEqual && a.RightOperand is OperandValue av
				&& group.Operands[1] is BinaryOperator b && b.OperatorType == BinaryOperatorType.Less && b.RightOperand is OperandValue bv)
				return Tuple.Create(Convert.ToDateTime(av.Value), Convert.ToDateTime(bv.Value).AddDays(-1));
			return null;
		}
		protected override Tuple<DateTime, DateTime> ValidateRange(Tuple<object, object> range) {
			return Tuple.Create(Convert.ToDateTime(range.Item1).Date, Convert.ToDateTime(range.Item2).Date);
		}
		internal override bool CanBuildFilterCore() {
			var allowed = Column.GetFilterRestrictions().AllowedBinaryFilters;
			return allowed.HasFlag(AllowedBinaryFilters.GreaterOrEqual) && allowed.HasFlag(AllowedBinaryFilters.Less);
		}
	}
}
