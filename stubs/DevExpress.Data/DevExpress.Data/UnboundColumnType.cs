// Stand-in for DevExpress.Data.UnboundColumnType (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The value type of an unbound column; Bound means a column of the rows themselves.</summary>
	public enum UnboundColumnType { Bound = 0, Integer, Decimal, DateTime, String, Boolean, Object }
}
