// Stand-in for DevExpress.Data.ComplexColumnInfoCollection (DevExpress.Data).
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	/// <summary>Dotted property paths (Address.City) a data controller reads as columns.</summary>
	public class ComplexColumnInfoCollection : Collection<string> { }
}
