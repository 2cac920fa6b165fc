// Stand-in for DevExpress.Data.Filtering.GroupOperator (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// Operands joined by And or Or. A null operand evaluates as true in And and false in Or.
	/// </summary>
	public class GroupOperator : CriteriaOperator {
		public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
		public GroupOperatorType OperatorType { get; set; }
		public GroupOperator() { }
		public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
		public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
		public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) {
			OperatorType = type;
			if(operands != null)
				Operands.AddRange(operands);
		}
		/// <summary>
		/// Joins the non-null operands: null when there are none, the operand itself when there
		/// is one, and nested groups of the same type are flattened.
		/// </summary>
		public static CriteriaOperator Combine(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) {
			var list = new List<CriteriaOperator>();
			foreach(var op in operands ?? Enumerable.Empty<CriteriaOperator>()) {
				if(ReferenceEquals(op, null))
					continue;
				if(op is GroupOperator g && g.OperatorType == type)
					list.AddRange(g.Operands);
				else
					list.Add(op);
			}
			if(list.Count == 0)
				return null;
			return list.Count == 1 ? list[0] : new GroupOperator(type, list);
		}
		public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands) => Combine(type, (IEnumerable<CriteriaOperator>)operands);
		public override string ToString() => string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(ToOperandString));
		public override object Evaluate(Func<string, object> getValue) {
			bool and = OperatorType == GroupOperatorType.And;
			foreach(var op in Operands) {
				if(ReferenceEquals(op, null))
					continue;
				bool v = EvalHelpers.ToBool(op.Evaluate(getValue));
				if(v != and)
					return v;
			}
			return and;
		}
	}
}
