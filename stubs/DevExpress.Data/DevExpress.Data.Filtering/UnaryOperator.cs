// Stand-in for DevExpress.Data.Filtering.UnaryOperator (DevExpress.Data package).
using System;
using System.Globalization;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// Not (x), [x] Is Null, -x, +x, ~x.
	/// </summary>
	public class UnaryOperator : CriteriaOperator {
		public CriteriaOperator Operand { get; set; }
		public UnaryOperatorType OperatorType { get; set; }
		public UnaryOperator() { }
		public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) {
			OperatorType = operatorType;
			Operand = operand;
		}
		public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
		public override string ToString() {
			string o = ToOperandString(Operand);
			switch(OperatorType) {
				case UnaryOperatorType.IsNull: return o + " Is Null";
				case UnaryOperatorType.Not: return "Not " + o;
				case UnaryOperatorType.Minus: return "-" + o;
				case UnaryOperatorType.Plus: return "+" + o;
				default: return "~" + o;
			}
		}
		public override object Evaluate(Func<string, object> getValue) {
			object v = Operand?.Evaluate(getValue);
			switch(OperatorType) {
				case UnaryOperatorType.IsNull: return v == null || v is DBNull;
				case UnaryOperatorType.Not: return v == null ? null : !EvalHelpers.ToBool(v);
				case UnaryOperatorType.Minus: return v == null ? null : -Convert.ToDecimal(v, CultureInfo.InvariantCulture);
				case UnaryOperatorType.Plus: return v;
				default: return v == null ? null : ~Convert.ToInt64(v, CultureInfo.InvariantCulture);
			}
		}
	}
}
