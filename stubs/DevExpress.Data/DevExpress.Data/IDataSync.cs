// Stand-in for DevExpress.Data.IDataSync (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>A source of rows a data controller synchronizes with.</summary>
	public interface IDataSync {
		bool AllowSyncSortingAndGrouping { get; }
	}
}
