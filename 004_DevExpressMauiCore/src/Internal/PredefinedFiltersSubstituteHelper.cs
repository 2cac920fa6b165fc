using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	public static class PredefinedFiltersSubstituteHelper {
		/// <summary>
		/// A predefined filter written for any column leaves its property unnamed ("[]"); this
		/// gives a copy in which such properties read the named field. Criteria that name their
		/// properties, and a null field name, are returned as they are.
		/// </summary>
		public static CriteriaOperator SubstituteProperty(CriteriaOperator filter, string fieldName) {
			if(ReferenceEquals(filter, null) || string.IsNullOrEmpty(fieldName))
				return filter;
			return Substitute(filter, fieldName);
		}
		static CriteriaOperator Substitute(CriteriaOperator op, string fieldName) {
			switch(op) {
				case null: return null;
				case OperandProperty p: return string.IsNullOrEmpty(p.PropertyName) ? new OperandProperty(fieldName) : p;
				case BinaryOperator b: return new BinaryOperator(Substitute(b.LeftOperand, fieldName), Substitute(b.RightOperand, fieldName), b.OperatorType);
				case UnaryOperator u: return new UnaryOperator(u.OperatorType, Substitute(u.Operand, fieldName));
				case BetweenOperator bt: return new BetweenOperator(Substitute(bt.TestExpression, fieldName), Substitute(bt.BeginExpression, fieldName), Substitute(bt.EndExpression, fieldName));
				case InOperator i: return new InOperator(Substitute(i.LeftOperand, fieldName), i.Operands.Select(x => Substitute(x, fieldName)));
				case GroupOperator g: return new GroupOperator(g.OperatorType, g.Operands.Select(x => Substitute(x, fieldName)));
				case FunctionOperator f: return new FunctionOperator(f.OperatorType, f.Operands.Select(x => Substitute(x, fieldName)));
				default: return op;
			}
		}
	}
}
