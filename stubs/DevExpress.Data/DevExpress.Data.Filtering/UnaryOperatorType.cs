// Stand-in for DevExpress.Data.Filtering.UnaryOperatorType (DevExpress.Data package).
namespace DevExpress.Data.Filtering {
	public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
}
