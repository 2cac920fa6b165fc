// Stand-in for DevExpress.Data.Filtering.GroupOperatorType (DevExpress.Data package).
namespace DevExpress.Data.Filtering {
	public enum GroupOperatorType { And, Or }
}
