// Stand-in for the row-value helper of DevExpress.Data.GridDataController (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>Reads cell values of list source rows for a data controller, unbound columns through its data client.</summary>
	public class DataControllerHelper {
		readonly GridDataController controller;
		public DataControllerHelper(GridDataController controller) { this.controller = controller; }
		public object GetRowValue(int listSourceRow, DataColumnInfo column, OperationCompleted completed, bool async = false) {
			object value = controller.GetListSourceRowValue(listSourceRow, column);
			completed?.Invoke(value);
			return value;
		}
	}
}
