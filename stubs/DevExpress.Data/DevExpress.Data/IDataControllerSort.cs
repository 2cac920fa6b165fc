// Stand-in for DevExpress.Data.IDataControllerSort (DevExpress.Data).
namespace DevExpress.Data {
	/// <summary>The client a data controller asks about sorting, display text and searching.</summary>
	public interface IDataControllerSort {
		void BeforeSorting();
		void AfterSorting();
		void BeforeGrouping();
		void AfterGrouping();
		string[] GetFindByPropertyNames();
		bool RequireDisplayText(DataColumnInfo column);
		string GetDisplayText(int listSourceRow, DataColumnInfo info, object value, string columnName);
		bool? IsEqualGroupValues(int listSourceRow1, int listSourceRow2, object value1, object value2, DataColumnInfo sortColumn);
		ExpressiveSortInfo.Row GetCompareRowsMethodInfo();
		ExpressiveSortInfo.Cell GetSortCellMethodInfo(DataColumnInfo dataColumnInfo, System.Type baseExtractorType, ColumnSortOrder order);
		ExpressiveSortInfo.Cell GetSortGroupCellMethodInfo(DataColumnInfo dataColumnInfo, System.Type baseExtractorType);
		void SubstituteSortInfo(SubstituteSortInfoEventArgs args);
	}
}
