// Stand-in for DevExpress.Data.Filtering.BinaryOperator (DevExpress.Data package).
using System;
using System.Globalization;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// A comparison or arithmetic of two operands, e.g. [Age] >= 18. Comparisons with null are
	/// false, except equality of two nulls.
	/// </summary>
	public class BinaryOperator : CriteriaOperator {
		public CriteriaOperator LeftOperand { get; set; }
		public CriteriaOperator RightOperand { get; set; }
		public BinaryOperatorType OperatorType { get; set; }
		public BinaryOperator() { }
		public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type) {
			LeftOperand = leftOperand;
			RightOperand = rightOperand;
			OperatorType = type;
		}
		public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal)
			: this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
		public BinaryOperator(string propertyName, int value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(propertyName, (object)value, type) { }
		public BinaryOperator(string propertyName, bool value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(propertyName, (object)value, type) { }
		public BinaryOperator(string propertyName, string value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(propertyName, (object)value, type) { }
		public BinaryOperator(string propertyName, DateTime value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(propertyName, (object)value, type) { }
		public static string GetOperatorString(BinaryOperatorType type) {
			switch(type) {
				case BinaryOperatorType.Equal: return "=";
				case BinaryOperatorType.NotEqual: return "<>";
				case BinaryOperatorType.Greater: return ">";
				case BinaryOperatorType.Less: return "<";
				case BinaryOperatorType.LessOrEqual: return "<=";
				case BinaryOperatorType.GreaterOrEqual: return ">=";
				case BinaryOperatorType.Like: return "Like";
				case BinaryOperatorType.BitwiseAnd: return "&";
				case BinaryOperatorType.BitwiseOr: return "|";
				case BinaryOperatorType.BitwiseXor: return "^";
				case BinaryOperatorType.Divide: return "/";
				case BinaryOperatorType.Modulo: return "%";
				case BinaryOperatorType.Multiply: return "*";
				case BinaryOperatorType.Plus: return "+";
				default: return "-";
			}
		}
		public override string ToString() => ToOperandString(LeftOperand) + " " + GetOperatorString(OperatorType) + " " + ToOperandString(RightOperand);
		public override object Evaluate(Func<string, object> getValue) {
			object l = LeftOperand?.Evaluate(getValue), r = RightOperand?.Evaluate(getValue);
			bool anyNull = l == null || r == null;
			switch(OperatorType) {
				case BinaryOperatorType.Equal: return EvalHelpers.Compare(l, r) == 0;
				case BinaryOperatorType.NotEqual: return EvalHelpers.Compare(l, r) != 0;
				case BinaryOperatorType.Greater: return !anyNull && EvalHelpers.Compare(l, r) > 0;
				case BinaryOperatorType.Less: return !anyNull && EvalHelpers.Compare(l, r) < 0;
				case BinaryOperatorType.LessOrEqual: return !anyNull && EvalHelpers.Compare(l, r) <= 0;
				case BinaryOperatorType.GreaterOrEqual: return !anyNull && EvalHelpers.Compare(l, r) >= 0;
				case BinaryOperatorType.Like: return !anyNull && Like(l.ToString(), r.ToString());
			}
			if(anyNull)
				return null;
			if(OperatorType == BinaryOperatorType.Plus && (l is string || r is string))
				return l.ToString() + r.ToString();
			if(OperatorType <= BinaryOperatorType.BitwiseXor) {
				long a = Convert.ToInt64(l, CultureInfo.InvariantCulture), b = Convert.ToInt64(r, CultureInfo.InvariantCulture);
				return OperatorType == BinaryOperatorType.BitwiseAnd ? a & b : OperatorType == BinaryOperatorType.BitwiseOr ? a | b : a ^ b;
			}
			decimal x = Convert.ToDecimal(l, CultureInfo.InvariantCulture), y = Convert.ToDecimal(r, CultureInfo.InvariantCulture);
			switch(OperatorType) {
				case BinaryOperatorType.Divide: return x / y;
				case BinaryOperatorType.Modulo: return x % y;
				case BinaryOperatorType.Multiply: return x * y;
				case BinaryOperatorType.Plus: return x + y;
				default: return x - y;
			}
		}
		/// <summary>
		/// SQL LIKE: % matches any run of characters, _ one character; case is ignored.
		/// </summary>
		static bool Like(string text, string pattern) {
			string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
			return System.Text.RegularExpressions.Regex.IsMatch(text, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
		}
	}
}
