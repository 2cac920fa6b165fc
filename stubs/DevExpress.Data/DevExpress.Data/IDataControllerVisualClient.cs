// Stand-in for DevExpress.Data.IDataControllerVisualClient (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The view a data controller tells to redraw rows, columns and summaries.</summary>
	public interface IDataControllerVisualClient {
		int TopRowIndex { get; }
		int PageRowCount { get; }
		int VisibleRowCount { get; }
		bool IsInitializing { get; }
		void ColumnsRenewed();
		void RequestSynchronization();
		void RequireSynchronization(IDataSync dataSync);
		void UpdateColumns();
		void UpdateLayout();
		void UpdateRow(int controllerRowHandle);
		void UpdateRowIndexes(int newTopRowIndex);
		void UpdateRows(int topRowIndexDelta);
		void UpdateScrollBar();
		void UpdateTotalSummary();
	}
}
