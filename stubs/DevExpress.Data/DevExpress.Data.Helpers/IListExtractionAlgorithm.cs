// Stand-in for DevExpress.Data.Helpers.IListExtractionAlgorithm (DevExpress.Data).
using System.Collections;
namespace DevExpress.Data.Helpers {
	/// <summary>Extracts a bindable list from a data source.</summary>
	public interface IListExtractionAlgorithm {
		IList Extract(object dataSource);
	}
}
