// Stand-in for DevExpress.Data.Filtering.ConstantValue (DevExpress.Data package).
namespace DevExpress.Data.Filtering {
	/// <summary>
	/// A literal written in criteria text, as the parser gives it back.
	/// </summary>
	public class ConstantValue : OperandValue {
		public ConstantValue() { }
		public ConstantValue(object value) : base(value) { }
	}
}
