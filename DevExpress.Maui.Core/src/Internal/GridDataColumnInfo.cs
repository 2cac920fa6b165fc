/*
 * Column info objects that route display text, custom grouping and custom sorting back to the
 * grid. GridDataColumnInfo forwards display-text requests through its owning BaseGridColumnData
 * and raises custom group and sort callbacks on the grid. GridDataColumnSortInfo adds rules that
 * can force a column into the sort data.
 */
using DevExpress.Data.Helpers;
using XtraGrid = DevExpress.XtraGrid;
using DevExpress.Utils;
namespace DevExpress.Maui.Core.Internal {
	public class GridDataColumnInfo : BaseGridColumnInfo
	{
		IDataGrid dataGridView;
		public GridDataColumnInfo(BaseGridColumnData data, IDataGrid.IColumn column, IDataGrid dataGridView) : base(data, column) {
			this.dataGridView = dataGridView;
		}
		protected new BaseGridColumnData Data { get { return base.Data as BaseGridColumnData; } }
		public new IDataGrid.IColumn Column { get { return base.Column as IDataGrid.IColumn; } }
		public override string GetDisplayText(int listSourceIndex, object val)
		{
			return this.Data.GetColumnDisplayText(listSourceIndex, this.Column, val);
		}
		protected override int? RaiseCustomGroup(int listSourceRow1, int listSourceRow2, object value1, object value2, DevExpress.Data.ColumnSortOrder columnSortOrder)
		{
			bool? result = this.dataGridView.RaiseCustomColumnGroup(Column, listSourceRow1, listSourceRow2, value1, value2);
			if (!result.HasValue) return null;
			// The grid's answer is mapped to a comparison result: true gives 0 (same group), false
			// gives -1, and null is passed on as null.
			return (result.Value == true) ? 0 : -1;
		}
		protected override int? RaiseCustomSort(int listSourceRow1, int listSourceRow2, object value1, object value2, DevExpress.Data.ColumnSortOrder sortOrder)
		{
			// The grid's result is returned unchanged, and the sort order is not passed to it.
			return this.dataGridView.RaiseCustomColumnSort(this.Column, listSourceRow1, listSourceRow2, value1, value2);
		}
	}
	public class GridDataColumnSortInfo : GridDataColumnInfo {
		public GridDataColumnSortInfo(GridColumnSortData data, IDataGrid.IColumn column, IDataGrid dataGridView) : base(data, column, dataGridView) { }
		public override bool Required
		{
			get
			{
				if (base.Required) return true;
				// Custom and DisplayText sort modes make the column required even when the stored
				// flag is false.
				if (this.SortMode == XtraGrid.ColumnSortMode.Custom || this.SortMode == XtraGrid.ColumnSortMode.DisplayText)
					return true;
				// Any group interval other than Default or Value also makes the column required.
				if (this.GroupInterval != XtraGrid.ColumnGroupInterval.Default && this.GroupInterval != XtraGrid.ColumnGroupInterval.Value)
					return true;
				return false;
			}
			// Only the base flag is stored, so the getter can still return true because of the
			// sort mode or the group interval.
			set { base.Required = value; }
		}
		public string GetColumnGroupFormatString()
		{
			FormatInfo format = this.GetColumnGroupFormat();
			// Returns an empty string, not null, when the column has no group format.
			if (format == null) return string.Empty;
			return format.FormatString;
		}
	}
}
