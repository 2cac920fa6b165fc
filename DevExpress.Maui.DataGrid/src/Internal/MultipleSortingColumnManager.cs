using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid.Internal {
	/// <summary>
	/// Sorting for GridSortMode.Multiple: every non-grouped column with a sort order takes part,
	/// by ascending SortIndex. A column that gets an order without an index is put last; a column
	/// whose order returns to Default leaves the sort (SortIndex -1).
	/// </summary>
	class MultipleSortingColumnManager : SortingColumnManager {
		public MultipleSortingColumnManager(IDataGridDataProvider dataControllerWrapper) : base(dataControllerWrapper) { }

		void UpdateSortIndex(GridColumn column) {
			if(Columns == null || column == null || column.IsGrouped || IsProcessing)
				return;
			IsProcessing = true;
			if(column.SortOrder == DataSortOrder.Default)
				column.SortIndex = -1;
			else if(column.SortIndex == -1)
				column.SortIndex = Columns.Where(x => x != column).Select(x => x.SortIndex).DefaultIfEmpty(-1).Max() + 1;
			IsProcessing = false;
		}
		protected override IList<GridColumn> GetSortColumns() {
			if(Columns == null)
				return null;
			return Columns.Where(x => x.SortOrder != DataSortOrder.Default && !x.IsGrouped)
				.OrderBy(x => x.SortIndex < 0 ? int.MaxValue : x.SortIndex).ToList();
		}
		protected override void SortOrderChanged(GridColumn sender, DataSortOrder sortOrder) {
			UpdateSortIndex(sender);
			GroupAndSortData();
		}
		protected override void SortIndexChanged(GridColumn sender, int sortIndex) {
			GroupAndSortData();
		}
		protected override void PrepareSorting(GridColumn addedColumn) {
			UpdateSortIndex(addedColumn);
		}
	}
}
