// Stand-in for DevExpress.Data.IBoundControl (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>A control bound to a data controller.</summary>
	public interface IBoundControl { }
}
