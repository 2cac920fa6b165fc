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
		/// <summary>
		/// Puts each chosen predefined filter, PredefinedFilter('Text', [Property]), in the filter
		/// its own criteria: the one with that text whose field (the attribute) is the property.
		/// An unknown one is left as it is.
		/// </summary>
		public static CriteriaOperator Substitute(CriteriaOperator op, System.Collections.Generic.IList<Attributed<IPredefinedFilter>> filters) {
			if(PredefinedFiltersHelper.IsPredefinedFilterFunction(op, out string text)) {
				string property = (((FunctionOperator)op).Operands.ElementAtOrDefault(2) as OperandProperty)?.PropertyName;
				foreach(var filter in filters)
					if(filter.Value?.Text == text && (property == null || filter.Attribute == property))
						return filter.Value.Filter;
				return op;
			}
			switch(op) {
				case GroupOperator g: return new GroupOperator(g.OperatorType, g.Operands.Select(x => Substitute(x, filters)));
				case UnaryOperator u: return new UnaryOperator(u.OperatorType, Substitute(u.Operand, filters));
				default: return op;
			}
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
