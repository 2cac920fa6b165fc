// Stand-in for DevExpress.Data.Filtering.Helpers.CriteriaColumnAffinityResolver (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data.Filtering.Helpers {
	public static class CriteriaColumnAffinityResolver {
		/// <summary>
		/// Splits a filter's top-level And operands by the one property each reads: Item2 maps a
		/// property to the And of its operands, Item1 is the And of the operands that read no
		/// property or several (null when there are none).
		/// </summary>
		public static Tuple<CriteriaOperator, IDictionary<string, CriteriaOperator>> SplitByColumnNames(CriteriaOperator filter, IEnumerable<string> knownColumns) {
			var split = new Dictionary<string, CriteriaOperator>();
			var rest = new List<CriteriaOperator>();
			var operands = filter is GroupOperator g && g.OperatorType == GroupOperatorType.And ? g.Operands.ToList() : new List<CriteriaOperator> { filter };
			foreach(var op in operands) {
				if(ReferenceEquals(op, null))
					continue;
				var names = op.GetPropertyNames();
				if(names.Count == 1 && (knownColumns == null || knownColumns.Contains(names.First()))) {
					var name = names.First();
					split[name] = split.GetValueOrDefault(name) & op;
				} else
					rest.Add(op);
			}
			return Tuple.Create(CriteriaOperator.And(rest), (IDictionary<string, CriteriaOperator>)split);
		}
		/// <summary>
		/// The same split keyed by the property operand each part reads; the operands that read no
		/// property or several stay together under an operand of no name.
		/// </summary>
		public static Dictionary<OperandProperty, CriteriaOperator> SplitByColumnsWithOptionalLegacyFallback(CriteriaOperator filter) {
			var result = new Dictionary<OperandProperty, CriteriaOperator>();
			if(ReferenceEquals(filter, null))
				return result;
			var split = SplitByColumnNames(filter, null);
			foreach(var pair in split.Item2)
				result[new OperandProperty(pair.Key)] = pair.Value;
			if(!ReferenceEquals(split.Item1, null))
				result[new OperandProperty(string.Empty)] = split.Item1;
			return result;
		}
	}
}
