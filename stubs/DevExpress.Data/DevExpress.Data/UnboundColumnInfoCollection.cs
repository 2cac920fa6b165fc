// Stand-in for DevExpress.Data.UnboundColumnInfoCollection (DevExpress.Data).
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	public class UnboundColumnInfoCollection : Collection<UnboundColumnInfo> { }
}
