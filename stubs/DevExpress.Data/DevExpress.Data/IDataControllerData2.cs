// Stand-in for DevExpress.Data.IDataControllerData2 (DevExpress.Data).
using System.ComponentModel;
namespace DevExpress.Data {
	/// <summary>More of the data client: row filtering, complex columns and filter substitution.</summary>
	public interface IDataControllerData2 : IDataControllerData {
		bool HasUserFilter { get; }
		bool CanUseFastProperties { get; }
		bool? IsRowFit(int listSourceRow, bool fit);
		ComplexColumnInfoCollection GetComplexColumns();
		PropertyDescriptorCollection PatchPropertyDescriptorCollection(PropertyDescriptorCollection collection);
		void SubstituteFilter(SubstituteFilterEventArgs args);
	}
}
