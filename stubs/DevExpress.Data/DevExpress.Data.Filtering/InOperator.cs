// Stand-in for DevExpress.Data.Filtering.InOperator (DevExpress.Data package).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// [x] In (a, b, ...): true when the value equals any operand.
	/// </summary>
	public class InOperator : CriteriaOperator {
		public CriteriaOperator LeftOperand { get; set; }
		public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
		public InOperator() { }
		public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) {
			LeftOperand = leftOperand;
			Operands.AddRange(operands);
		}
		public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) : this(leftOperand, (IEnumerable<CriteriaOperator>)operands) { }
		public InOperator(string propertyName, IEnumerable values) : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => v as CriteriaOperator ?? new OperandValue(v))) { }
		public override string ToString() => ToOperandString(LeftOperand) + " In (" + string.Join(", ", Operands.Select(CriteriaOperator.ToString)) + ")";
		public override object Evaluate(Func<string, object> getValue) {
			object v = LeftOperand?.Evaluate(getValue);
			return Operands.Any(o => EvalHelpers.Compare(v, o?.Evaluate(getValue)) == 0);
		}
	}
}
