namespace DevExpress.Maui.Core {
	/// <summary>
	/// The value type of an unbound column. Default (also named Bound) marks a column bound to a
	/// field of the row object; any other value makes the column unbound.
	/// </summary>
	public enum UnboundDataType {
		Default = 0,
		Bound = Default,
		Integer,
		Decimal,
		DateTime,
		String,
		Bool,
		Object,
	}
}
