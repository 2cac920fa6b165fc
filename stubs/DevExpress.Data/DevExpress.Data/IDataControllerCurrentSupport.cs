// Stand-in for DevExpress.Data.IDataControllerCurrentSupport (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The client a data controller tells when its current row changes.</summary>
	public interface IDataControllerCurrentSupport {
		void OnCurrentControllerRowChanged(CurrentRowEventArgs e);
		void OnCurrentControllerRowObjectChanged(CurrentRowChangedEventArgs e);
	}
}
