using System;
using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	public static class CriteriaRangeHelper {
		/// <summary>
		/// Reads "[P] >= a And [P] &lt;= b" (or > and &lt; when inclusive is false) into (a, b);
		/// null for any other group.
		/// </summary>
		public static Tuple<object, object> TryGetRegularRange<T>(GroupOperator group, bool inclusive) {
			if(group == null || group.OperatorType != GroupOperatorType.And || group.Operands.Count != 2)
				return null;
			object from = null, to = null;
			string property = null;
			foreach(var op in group.Operands) {
				if(op is not BinaryOperator b || b.LeftOperand is not OperandProperty p || b.RightOperand is not OperandValue v)
					return null;
				if(property != null && property != p.PropertyName)
					return null;
				property = p.PropertyName;
				if(b.OperatorType == (inclusive ? BinaryOperatorType.GreaterOrEqual : BinaryOperatorType.Greater))
					from = v.Value;
				else if(b.OperatorType == (inclusive ? BinaryOperatorType.LessOrEqual : BinaryOperatorType.Less))
					to = v.Value;
				else
					return null;
			}
			return from != null && to != null ? Tuple.Create(from, to) : null;
		}
		/// <summary>
		/// The range's two ends, or null for no range.
		/// </summary>
		public static Tuple<object, object> TryConvertToValueRange(Tuple<object, object> range) {
			return range == null || range.Item1 == null || range.Item2 == null ? null : range;
		}
	}
}
