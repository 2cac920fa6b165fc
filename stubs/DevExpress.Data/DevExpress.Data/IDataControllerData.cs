// Stand-in for DevExpress.Data.IDataControllerData (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The client that supplies and stores the values of unbound columns.</summary>
	public interface IDataControllerData {
		UnboundColumnInfoCollection GetUnboundColumns();
		object GetUnboundData(int listSourceRow1, DataColumnInfo column, object value);
		void SetUnboundData(int listSourceRow1, DataColumnInfo column, object value);
	}
}
