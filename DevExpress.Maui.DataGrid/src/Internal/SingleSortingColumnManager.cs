/*
 * Sorting policy that lets at most one column sort rows outside of grouping. When sort order or
 * sort index changes, or columns are prepared, it picks one winning column. It then clears the
 * sort order and index on every other non-grouped column and asks the base class to regroup and
 * re-sort. Grouped columns are never touched here.
 */
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid.Internal {
	class SingleSortingColumnManager : SortingColumnManager {
		public SingleSortingColumnManager(IDataGridDataProvider dataControllerWrapper) : base(dataControllerWrapper) { }

		/// <summary>
		/// Picks the column with the smallest SortIndex that is not -1. Because the test uses
		/// &lt;=, a tie goes to the later column: with indices 2, 0, 0 the third column wins. A
		/// winner with Default order is promoted to Ascending.
		/// </summary>
		GridColumn FindSortedColumn() {
			if(Columns == null)
				return null;
			GridColumn sortedColumn = null;
			foreach(var column in Columns) {
				if(column.SortIndex != -1 && (sortedColumn == null || (sortedColumn != null && column.SortIndex <= sortedColumn.SortIndex)))
					sortedColumn = column;
			}
			if(sortedColumn != null && sortedColumn.SortOrder == DataSortOrder.Default)
				sortedColumn.SortOrder = DataSortOrder.Ascending;
			return sortedColumn;
		}
		void UpdateSortSettings(GridColumn sortedColumn) {
			if(Columns == null)
				return;
			// IsProcessing stops re-entry while the loop changes column properties. While it is
			// set, the base GroupAndSortData also does nothing.
			if(!IsProcessing) {
				IsProcessing = true;
				foreach(var column in Columns) {
					if(!column.IsGrouped) {
						if(column != sortedColumn) {
							column.SortIndex = -1;
							column.SortOrder = DataSortOrder.Default;
						}
						else
							column.SortIndex = 1;
					}
				}
				IsProcessing = false;
			}
		}
		/// <summary>
		/// Returns the first non-grouped column with a non-Default order as a one-item list, or
		/// null when there is none.
		/// </summary>
		protected override IList<GridColumn> GetSortColumns() {
			foreach(var column in Columns) {
				if(column.SortOrder != DataSortOrder.Default && !column.IsGrouped)
					return new List<GridColumn> { column };
			}
			return null;
		}
		protected override void SortOrderChanged(GridColumn sender, DataSortOrder sortOrder) {
			UpdateSortSettings(sender);
			GroupAndSortData();
		}
		protected override void SortIndexChanged(GridColumn sender, int sortIndex) {
			UpdateSortSettings(FindSortedColumn());
			GroupAndSortData();
		}
		/// <summary>
		/// A newly added column with an explicit order takes over sorting. Otherwise the winner is
		/// found again from the sort indices.
		/// </summary>
		protected override void PrepareSorting(GridColumn addedColumn) {
			if(addedColumn != null && addedColumn.SortOrder != DataSortOrder.Default)
				UpdateSortSettings(addedColumn);
			else
				UpdateSortSettings(FindSortedColumn());
		}
	}
}
