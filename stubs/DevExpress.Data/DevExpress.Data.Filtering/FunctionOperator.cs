// Stand-in for DevExpress.Data.Filtering.FunctionOperator (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// A function call such as Contains([Name], 'ab'). The text functions ignore case.
	/// </summary>
	public class FunctionOperator : CriteriaOperator {
		public FunctionOperatorType OperatorType { get; set; }
		public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
		public FunctionOperator() { }
		public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands) {
			OperatorType = type;
			Operands.AddRange(operands);
		}
		public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
		/// <summary>
		/// The function's text name; a Custom function's name is its first operand.
		/// </summary>
		string Name => OperatorType == FunctionOperatorType.Custom && Operands.Count > 0 ? (Operands[0] as OperandValue)?.Value as string : OperatorType.ToString();
		IEnumerable<CriteriaOperator> Arguments => OperatorType == FunctionOperatorType.Custom ? Operands.Skip(1) : Operands;
		public override string ToString() => Name + "(" + string.Join(", ", Arguments.Select(CriteriaOperator.ToString)) + ")";
		public override object Evaluate(Func<string, object> getValue) {
			object[] a = Arguments.Select(o => o?.Evaluate(getValue)).ToArray();
			string S(int i) => a.Length > i ? a[i]?.ToString() : null;
			switch(OperatorType) {
				case FunctionOperatorType.Iif:
					for(int i = 0; i + 1 < a.Length; i += 2)
						if(EvalHelpers.ToBool(a[i]))
							return a[i + 1];
					return a.Length % 2 == 1 ? a[a.Length - 1] : null;
				case FunctionOperatorType.IsNull:
					return a.Length == 1 ? a[0] == null : a[0] ?? a[1];
				case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(S(0));
				case FunctionOperatorType.Trim: return S(0)?.Trim();
				case FunctionOperatorType.Len: return S(0)?.Length;
				case FunctionOperatorType.Substring:
					if(S(0) == null) return null;
					int start = Convert.ToInt32(a[1], CultureInfo.InvariantCulture);
					return a.Length > 2 ? S(0).Substring(start, Convert.ToInt32(a[2], CultureInfo.InvariantCulture)) : S(0).Substring(start);
				case FunctionOperatorType.Upper: return S(0)?.ToUpperInvariant();
				case FunctionOperatorType.Lower: return S(0)?.ToLowerInvariant();
				case FunctionOperatorType.Concat: return string.Concat(a.Select(x => x?.ToString()));
				case FunctionOperatorType.ToStr: return S(0);
				case FunctionOperatorType.Contains: return S(0) != null && S(1) != null && S(0).Contains(S(1), StringComparison.OrdinalIgnoreCase);
				case FunctionOperatorType.StartsWith: return S(0) != null && S(1) != null && S(0).StartsWith(S(1), StringComparison.OrdinalIgnoreCase);
				case FunctionOperatorType.EndsWith: return S(0) != null && S(1) != null && S(0).EndsWith(S(1), StringComparison.OrdinalIgnoreCase);
				case FunctionOperatorType.Abs: return a[0] == null ? null : Math.Abs(Convert.ToDecimal(a[0], CultureInfo.InvariantCulture));
				case FunctionOperatorType.Round: return a[0] == null ? null : Math.Round(Convert.ToDecimal(a[0], CultureInfo.InvariantCulture), a.Length > 1 ? Convert.ToInt32(a[1], CultureInfo.InvariantCulture) : 0);
				case FunctionOperatorType.GetDate: return a[0] is DateTime d ? d.Date : a[0];
				case FunctionOperatorType.DateOnly: return a[0] is DateTime d2 ? DateOnly.FromDateTime(d2) : a[0];
				case FunctionOperatorType.GetTimeOfDay: return a[0] is DateTime d3 ? d3.TimeOfDay : a[0];
				case FunctionOperatorType.TimeOnly: return a[0] is DateTime d4 ? TimeOnly.FromDateTime(d4) : a[0] is TimeSpan t ? TimeOnly.FromTimeSpan(t) : a[0];
				case FunctionOperatorType.Now: return DateTime.Now;
				case FunctionOperatorType.Today: return DateTime.Today;
				// Custom functions always throw here, while the library evaluates registered
				// custom functions by name.
				default: throw new NotSupportedException("Function " + Name + " cannot be evaluated.");
			}
		}
	}
}
