/*
 * Builds, for a grid bound to a GridDataController, tables of per-column info used for filtering,
 * search and sorting. OnFillColumns walks the grid's columns and asks the virtual CreateColumnInfo
 * for an info object for each column. It keeps only the infos that report Required, keyed by the
 * controller's column info. Each subclass decides Required in its own way: by display-text filter
 * mode, by membership in the sort client's find-by property list, or by the sort info's own rules.
 */
using System;
using DevExpress.Data.Helpers;
using Data = DevExpress.Data;
using XtraGrid = DevExpress.XtraGrid;
using DevExpress.Utils;
namespace DevExpress.Maui.Core.Internal {
	public class BaseGridColumnData : BaseFilterData {
		IDataGrid gridView;
		Data.GridDataController dataController;
		public BaseGridColumnData(IDataGrid gridView, Data.GridDataController dataController)
		{
			this.gridView = gridView;
			this.dataController = dataController;
		}
		protected IDataGrid GridView
		{
			get { return this.gridView; }
		}
		protected Data.GridDataController DataController
		{
			get { return this.dataController; }
		}
		protected override void OnFillColumns()
		{
			foreach (IDataGrid.IColumn column in this.GridView.Columns)
			{
				Data.DataColumnInfo columnInfo = this.DataController.Columns[column.FieldName];
				// Columns whose field name is unknown to the controller are skipped, so no info is
				// created for them.
				if (columnInfo == null) continue;
				GridDataColumnInfo info = this.CreateColumnInfo(column);
				// The sort variant computes Required from SortMode and GroupInterval. Its object
				// initializer sets both before the info is returned, so they are already in place
				// when this check runs.
				if (info.Required)
					this.Columns[GetKey(columnInfo)] = info;
			}
		}
		protected virtual GridDataColumnInfo CreateColumnInfo(IDataGrid.IColumn column)
		{
			return new GridDataColumnInfo(this, column, this.GridView);
		}
		public override int GetSortIndex(object column)
		{
			return (column as IDataGrid.IColumn).SortIndex;
		}
		public override int GroupCount
		{
			// At most one group column exists, so the count is always 0 or 1.
			get { return GridView.GroupColumn != null ? 1 : 0; }
		}
		public override int SortCount
		{
			// Counts the group column as one of the SortInfo entries. For example, 3 entries with
			// a group column set give 2.
			get { return this.DataController.SortInfo.Count - GroupCount; }
		}
		protected internal string GetColumnDisplayText(int sourceIndex, IDataGrid.IColumn column, object value)
		{
			// The grid expects a controller row, so the list-source index is mapped first.
			int controllerRowIndex = dataController.GetControllerRow(sourceIndex);
			return GridView.GetDisplayText(value, controllerRowIndex, column.FieldName);
		}
	}
	public class GridFilterData : BaseGridColumnData
	{
		public GridFilterData(IDataGrid gridView, Data.GridDataController dataController) :
			base(gridView, dataController) { }
		protected override GridDataColumnInfo CreateColumnInfo(IDataGrid.IColumn column)
		{
			return new GridDataColumnInfo(this, column, this.GridView) {
				Required = column.FilterMode == DataFilterMode.DisplayText
			};
		}
	}
	public class GridSearchFilterData : GridFilterData
	{
		public GridSearchFilterData(IDataGrid gridView, Data.GridDataController dataController) :
			base(gridView, dataController) { }
		protected override GridDataColumnInfo CreateColumnInfo(IDataGrid.IColumn column)
		{
			// Stays null when there is no sort client; then no column is required.
			string[] findProperiesNames = this.DataController.SortClient != null ? this.DataController.SortClient.GetFindByPropertyNames() : null;
			return new GridDataColumnInfo(this, column, this.GridView) {
				Required = findProperiesNames != null && Array.IndexOf(findProperiesNames, column.FieldName) != -1
			};
		}
	}
	public class GridColumnSortData : BaseGridColumnData
	{
		public GridColumnSortData(IDataGrid gridView, Data.GridDataController dataController) :
			base(gridView, dataController) { }
		protected override GridDataColumnInfo CreateColumnInfo(IDataGrid.IColumn column)
		{
			// Both values are cast to the XtraGrid enums by underlying value. Required is not set
			// here, because GridDataColumnSortInfo derives it.
			return new GridDataColumnSortInfo(this, column, this.GridView) {
				SortMode = (XtraGrid.ColumnSortMode)column.SortMode,
				GroupInterval = (XtraGrid.ColumnGroupInterval)column.GroupInterval
			};
		}
		public GridDataColumnSortInfo GetSortInfo(Data.DataColumnInfo column)
		{
			return GetInfo(column) as GridDataColumnSortInfo;
		}
		protected override string[] GetOutlookLocalizedStrings()
		{
			return GridView.GetOutlookLocalizedGroupIntervals();
		}
	}
}
