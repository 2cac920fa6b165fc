/*
 * Lists what a data control asks of its data provider: binding a source and a filter, sorting and
 * grouping, and mapping between source indexes, row handles and visible indexes. It also covers
 * reading and writing cells, expanding and collapsing groups, computing summaries and fetching
 * distinct column values.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The data provider of a data control (DataGridDataProvider): row lookup by handle and source
	/// index, refresh, and sorting/grouping of the rows.
	/// </summary>
	public interface IDataGridDataProvider {
		event EventHandler VisibleRowCountChanged;
		DevExpress.Data.GroupRowInfoCollection GroupInfo { get; }
		DevExpress.Data.DataColumnInfo GetDataColumnInfo(string fieldName);
		System.Threading.Tasks.Task<UniqueValues> GetUniqueColumnValuesWithCounts(string propertyName, DevExpress.Data.ColumnValuesArguments args, bool includeCounts, bool allowThrottle);
		object GetSummaryValue(string propertyName, DevExpress.Data.SummaryItemType summaryType, DevExpress.Data.ColumnValuesArguments args, bool ignoreNulls = true);
		object GetRow(int rowHandle);
		object GetRowBySourceIndex(int sourceRowIndex);
		int GetSourceRowIndex(int rowHandle);
		int FindRow(object row);
		int FindRow(Predicate<object> predicate);
		void RefreshData();
		void RefreshRow(int rowHandle);
		/// <summary>
		/// Declared as a pair, like BeginUpdate and EndUpdate below.
		/// </summary>
		void LockLayoutUpdate();
		void UnlockLayoutUpdate();
		void GroupAndSortData(IEnumerable<IDataGrid.IColumn> sortColumns);
		// Used by the collection view (ZenbeDor) on its data controller.
		int VisibleRowCount { get; }
		bool IsSorted { get; }
		bool IsGrouped { get; }
		int GroupRowCount { get; }
		bool AutoExpandAllGroups { get; set; }
		void SetDataSource(object dataSource, bool allowLiveDataShaping);
		void SetFilter(DevExpress.Data.Filtering.CriteriaOperator actualFilterExpression, bool isActive);
		void BeginUpdate();
		void EndUpdate();
		/// <summary>
		/// Three kinds of position appear in this interface: source indexes into the bound list,
		/// row handles, and visible indexes. These three methods convert between them.
		/// </summary>
		int GetRowHandle(int sourceRowIndex);
		int GetRowHandleByVisibleIndex(int visibleIndex);
		int GetVisibleIndexByRowHandle(int rowHandle);
		int GetParentRowHandle(int rowHandle);
		int GetChildRowCount(int groupRowHandle);
		int GetChildRowHandle(int groupRowHandle, int childIndex);
		object GetCellValue(int rowHandle, string fieldName);
		/// <summary>
		/// Returns a string, unlike GetCellValue, which returns an object.
		/// </summary>
		string SetCellValue(int rowHandle, string fieldName, object value);
		object GetGroupRowValue(int rowHandle);
		/// <summary>
		/// Returns the display text and also hands back the raw group value through groupRowValue.
		/// </summary>
		string GetGroupDisplayValue(int rowHandle, out object groupRowValue);
		bool IsGroupCollapsed(int groupRowHandle);
		void ExpandGroupRow(int rowHandle);
		void CollapseGroupRow(int rowHandle);
		void ExpandAllGroups();
		void CollapseAllGroups();
		void DeleteRow(int rowHandle);
		/// <summary>
		/// Takes both row handles and a string-keyed map of sort-column values.
		/// </summary>
		void MoveRow(int sourceRowHandle, int targetRowHandle, Dictionary<string, object> sortColumnValues);
	}
}
