// Stand-in for DevExpress.Data.Filtering.CriteriaOperator (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// The base of filter criteria trees. A tree prints as criteria-language text (ToString),
	/// parses back from it (Parse), and evaluates against a row (Evaluate, through a property
	/// getter). Two criteria are equal when they print the same.
	/// </summary>
	public abstract class CriteriaOperator {
		/// <summary>
		/// The value of this criterion for one row; getValue reads a property by name.
		/// </summary>
		public abstract object Evaluate(Func<string, object> getValue);
		public abstract override string ToString();
		public override bool Equals(object obj) => obj is CriteriaOperator other && other.GetType() == GetType() && other.ToString() == ToString();
		public override int GetHashCode() => ToString().GetHashCode();
		public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
		public static bool CriterionEquals(CriteriaOperator a, CriteriaOperator b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		public static CriteriaOperator Parse(string criteria, params object[] parameters) {
			return CriteriaParser.Parse(criteria, parameters);
		}
		/// <summary>
		/// Like Parse, but gives null for text that is not valid criteria.
		/// </summary>
		public static CriteriaOperator TryParse(string criteria, params object[] parameters) {
			try {
				return Parse(criteria, parameters);
			} catch(CriteriaParserException) {
				return null;
			}
		}
		public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
		public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
		public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
		public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
		public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right) => And(left, right);
		public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right) => Or(left, right);
		public static CriteriaOperator operator !(CriteriaOperator operand) => ReferenceEquals(operand, null) ? null : new UnaryOperator(UnaryOperatorType.Not, operand);
		public static bool operator true(CriteriaOperator operand) => false;
		public static bool operator false(CriteriaOperator operand) => false;
		/// <summary>
		/// The operand text inside a larger expression: groups are put in brackets.
		/// </summary>
		internal static string ToOperandString(CriteriaOperator op) {
			if(ReferenceEquals(op, null))
				return "null";
			string s = op.ToString();
			return op is OperandProperty || op is OperandValue || op is FunctionOperator ? s : "(" + s + ")";
		}
	}
}
