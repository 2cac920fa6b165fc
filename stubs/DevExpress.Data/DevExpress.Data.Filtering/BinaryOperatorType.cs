// Stand-in for DevExpress.Data.Filtering.BinaryOperatorType (DevExpress.Data package).
namespace DevExpress.Data.Filtering {
	public enum BinaryOperatorType {
		Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like,
		BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus,
	}
}
