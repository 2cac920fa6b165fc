/*
 * Dispatches a criteria tree to per-shape callbacks so callers can turn a column filter into their
 * own value. A shape matches only when its callback is given and its operands are a property
 * reference and plain values; anything else falls to later cases and then to the fallback.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Maui;

namespace DevExpress.Maui.Core.Internal {
	public static class CriteriaMapExtensions {
		/// <summary>
		/// Reads a column filter into a value through the mapper for its shape: a comparison of a
		/// property with a value, Is Null, In, Between, IsNullOrEmpty, Contains, StartsWith,
		/// EndsWith, a group, another function, or a negation of one of those. A shape with no
		/// mapper, and no criteria at all, goes to the fallback (the default value without one).
		/// </summary>
		public static T Map<T>(this CriteriaOperator criteria,
			BinaryOperatorMapper<T> binaryOperatorMapper = null,
			UnaryOperatorMapper<T> unaryOperatorMapper = null,
			InOperatorMapper<T> inMapper = null,
			Func<string, object, object, T> betweenMapper = null,
			Func<string, T> isNullOrEmptyMapper = null,
			Func<string, object, T> containsMapper = null,
			Func<string, object, T> startsWithMapper = null,
			Func<string, object, T> endsWithMapper = null,
			Func<GroupOperator, T> groupMapper = null,
			Func<FunctionOperator, T> functionMapper = null,
			NotOperatorMapper<T> notOperatorMapper = null,
			FallbackMapper<T> fallbackMapper = null,
			NullMapper<T> nullMapper = null) {
			// Without a fallback callback, unmatched shapes give default(T), for example null or
			// 0.
			T Fallback() => fallbackMapper != null ? fallbackMapper(criteria) : default;
			// Null criteria uses the null callback if one is given; otherwise no type case below
			// matches and the fallback runs.
			if(ReferenceEquals(criteria, null) && nullMapper != null)
				return nullMapper();
			// Both return null for other operand kinds, which the guards use to reject shapes such
			// as [A] = [B].
			string Name(CriteriaOperator op) => (op as OperandProperty)?.PropertyName;
			object Value(CriteriaOperator op) => (op as OperandValue)?.Value;
			switch(criteria) {
				// A reversed comparison like 5 < [Price] matches nothing here and reaches the
				// fallback.
				case BinaryOperator b when binaryOperatorMapper != null && Name(b.LeftOperand) != null && b.RightOperand is OperandValue:
					return binaryOperatorMapper(Name(b.LeftOperand), Value(b.RightOperand), b.OperatorType);
				case UnaryOperator u when u.OperatorType == UnaryOperatorType.Not && notOperatorMapper != null:
					// The operand is mapped with the same callbacks, so Not Contains([Name], 'x')
					// gives notOperatorMapper(containsMapper(Name, x)).
					return notOperatorMapper(u.Operand.Map(binaryOperatorMapper, unaryOperatorMapper, inMapper, betweenMapper, isNullOrEmptyMapper, containsMapper, startsWithMapper, endsWithMapper, groupMapper, functionMapper, notOperatorMapper, fallbackMapper, nullMapper));
				case UnaryOperator u when unaryOperatorMapper != null && Name(u.Operand) != null:
					return unaryOperatorMapper(Name(u.Operand), u.OperatorType);
				// Every listed operand must be a plain value; the values arrive in list order.
				case InOperator i when inMapper != null && Name(i.LeftOperand) != null && i.Operands.All(x => x is OperandValue):
					return inMapper(Name(i.LeftOperand), i.Operands.Select(Value).ToArray());
				case BetweenOperator bt when betweenMapper != null && Name(bt.TestExpression) != null && bt.BeginExpression is OperandValue && bt.EndExpression is OperandValue:
					return betweenMapper(Name(bt.TestExpression), Value(bt.BeginExpression), Value(bt.EndExpression));
				// The second operand becomes the argument only when it is a plain value, otherwise
				// null.
				case FunctionOperator f when f.Operands.Count > 0 && Name(f.Operands[0]) != null:
					var arg = f.Operands.Count > 1 ? Value(f.Operands[1]) : null;
					switch(f.OperatorType) {
						case FunctionOperatorType.IsNullOrEmpty when isNullOrEmptyMapper != null: return isNullOrEmptyMapper(Name(f.Operands[0]));
						case FunctionOperatorType.Contains when containsMapper != null: return containsMapper(Name(f.Operands[0]), arg);
						case FunctionOperatorType.StartsWith when startsWithMapper != null: return startsWithMapper(Name(f.Operands[0]), arg);
						case FunctionOperatorType.EndsWith when endsWithMapper != null: return endsWithMapper(Name(f.Operands[0]), arg);
					}
					// Functions without a matching specific callback end here, since a case body
					// cannot fall through to the next case.
					return functionMapper != null ? functionMapper(f) : Fallback();
				// Reached for functions whose first operand is not a property.
				case FunctionOperator f when functionMapper != null:
					return functionMapper(f);
				case GroupOperator g when groupMapper != null:
					return groupMapper(g);
				default:
					return Fallback();
			}
		}
	}
}
