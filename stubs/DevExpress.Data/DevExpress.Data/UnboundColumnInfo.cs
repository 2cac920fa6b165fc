// Stand-in for DevExpress.Data.UnboundColumnInfo (DevExpress.Data).
using System;
namespace DevExpress.Data {
	/// <summary>A column whose values are not a property of the rows but computed (by expression) or asked from the client.</summary>
	public class UnboundColumnInfo {
		public UnboundColumnInfo(string name, UnboundColumnType unboundType, bool readOnly, string expression = null) { Name = name; UnboundType = unboundType; ReadOnly = readOnly; Expression = expression; }
		public string Name { get; }
		public UnboundColumnType UnboundType { get; }
		public bool ReadOnly { get; }
		public string Expression { get; }
		public Type DataType => UnboundType switch { UnboundColumnType.Integer => typeof(int), UnboundColumnType.Decimal => typeof(decimal), UnboundColumnType.DateTime => typeof(DateTime), UnboundColumnType.String => typeof(string), UnboundColumnType.Boolean => typeof(bool), _ => typeof(object) };
	}
}
