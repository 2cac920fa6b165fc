using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A chosen predefined filter stands in a column's filter as the function
	/// PredefinedFilter('Text', [Property]); the data control puts the filter's own criteria in
	/// its place before filtering.
	/// </summary>
	public static class PredefinedFiltersHelper {
		public const string FunctionName = "PredefinedFilter";
		public static FunctionOperator MakePredefinedFilterFunction(string text, string propertyName) {
			return new FunctionOperator(FunctionOperatorType.Custom, new ConstantValue(FunctionName), new ConstantValue(text), new OperandProperty(propertyName));
		}
		/// <summary>
		/// The texts of the predefined filters chosen in the filter.
		/// </summary>
		public static string[] GetPredefinedFilters(CriteriaOperator filter) {
			var result = new List<string>();
			Collect(filter, result);
			return result.ToArray();
		}
		internal static bool IsPredefinedFilterFunction(CriteriaOperator op, out string text) {
			text = null;
			if(op is FunctionOperator f && f.OperatorType == FunctionOperatorType.Custom && f.Operands.Count >= 2
				&& (f.Operands[0] as OperandValue)?.Value as string == FunctionName) {
				text = (f.Operands[1] as OperandValue)?.Value as string;
				return true;
			}
			return false;
		}
		static void Collect(CriteriaOperator op, List<string> texts) {
			if(IsPredefinedFilterFunction(op, out var text)) {
				texts.Add(text);
				return;
			}
			switch(op) {
				case GroupOperator g: foreach(var o in g.Operands) Collect(o, texts); break;
				case UnaryOperator u: Collect(u.Operand, texts); break;
			}
		}
	}
}
