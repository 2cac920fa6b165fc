// Stand-in for the criteria helpers of DevExpress.Data.Filtering.Helpers (DevExpress.Data package).
using System;
using System.Collections.Generic;

namespace DevExpress.Data.Filtering.Helpers {
	public static class CriteriaTransformExtensions {
		/// <summary>
		/// ifMatch(op) when op is a TOperator the predicate accepts, else otherwise(op).
		/// </summary>
		public static TResult Transform<TOperator, TResult>(this CriteriaOperator op, Func<TOperator, bool> predicate, Func<TOperator, TResult> ifMatch, Func<CriteriaOperator, TResult> otherwise) where TOperator : CriteriaOperator {
			return op is TOperator t && predicate(t) ? ifMatch(t) : otherwise(op);
		}
		/// <summary>
		/// The value under key, or the default value when the key is missing.
		/// </summary>
		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) {
			return dictionary.TryGetValue(key, out var value) ? value : default;
		}
		/// <summary>
		/// The names of every property the criteria reads.
		/// </summary>
		public static ICollection<string> GetPropertyNames(this CriteriaOperator op) {
			var result = new HashSet<string>();
			Collect(op, result);
			return result;
		}
		static void Collect(CriteriaOperator op, HashSet<string> names) {
			switch(op) {
				case OperandProperty p: names.Add(p.PropertyName); break;
				case BinaryOperator b: Collect(b.LeftOperand, names); Collect(b.RightOperand, names); break;
				case UnaryOperator u: Collect(u.Operand, names); break;
				case BetweenOperator bt: Collect(bt.TestExpression, names); Collect(bt.BeginExpression, names); Collect(bt.EndExpression, names); break;
				case InOperator i: Collect(i.LeftOperand, names); foreach(var o in i.Operands) Collect(o, names); break;
				case GroupOperator g: foreach(var o in g.Operands) Collect(o, names); break;
				case FunctionOperator f: foreach(var o in f.Operands) Collect(o, names); break;
			}
		}
	}
}
