// Stand-in for DevExpress.Data.IDataControllerValidationSupport (DevExpress.Data).
using System.ComponentModel;
namespace DevExpress.Data {
	/// <summary>The client a data controller tells about row editing and its errors.</summary>
	public interface IDataControllerValidationSupport {
		IBoundControl BoundControl { get; }
		void OnBeginCurrentRowEdit();
		void OnControllerItemChanged(ListChangedEventArgs e);
		void OnCurrentRowUpdated(ControllerRowEventArgs e);
		void OnEndNewItemRow();
		void OnPostCellException(ControllerRowCellExceptionEventArgs e);
		void OnPostRowException(ControllerRowExceptionEventArgs e);
		void OnStartNewItemRow();
		void OnValidatingCurrentRow(ValidateControllerRowEventArgs e);
	}
}
