// Stand-in for DevExpress.Data.Filtering.OperandProperty (DevExpress.Data package).
using System;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// A row property by name; prints as [Name].
	/// </summary>
	public class OperandProperty : CriteriaOperator {
		public string PropertyName { get; set; }
		public OperandProperty() { }
		public OperandProperty(string propertyName) {
			PropertyName = propertyName;
		}
		public override object Evaluate(Func<string, object> getValue) => getValue(PropertyName);
		public override string ToString() => "[" + PropertyName?.Replace("]", "\\]") + "]";
	}
}
