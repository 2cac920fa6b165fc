using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.DataGrid {
	public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
		/// <summary>
		/// Checks run in priority order. Changes that affect unbound fields recompute them, notify
		/// filtering, refresh rows and stop. Style changes only refresh row settings and stop.
		/// Filter changes notify filtering but fall through to the switch, so a property that is
		/// both filter-related and listed there gets both treatments. Property names not handled
		/// here cause no further work.
		/// </summary>
		void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (GridColumn.IsPropertyAffectsUnboundFields(e.PropertyName)) {
				data.UpdateUnboundColumns();
				FilteringContext.NotifyDataColumnsPopulated();
				UpdateRows();
				return;
			}
			if (GridColumn.IsPropertyAffectsStyle(e.PropertyName)) {
				GridView?.UpdateRowSettings();
				return;
			}
			// No return here, so execution continues into the switch below.
			if (GridColumn.IsPropertyAffectsFilter(e.PropertyName)) {
				FilteringContext.NotifyFilterChanged();
			}
			switch (e.PropertyName) {
			case nameof(GridColumn.IsVisible):
				UpdateVisibleColumns();
				return;
			case nameof(GridColumn.DisplayFormat):
				GridView?.UpdateRows();
				return;
			case nameof(GridColumn.HeaderContentTemplate):
				GridView?.UpdateHeaderSettings();
				return;
			case nameof(GridColumn.GroupCaptionTemplate):
				GridView?.UpdateRows();
				return;
			// A new fixed style can move the column between the start, middle and end groups and
			// change separator flags. The native view is rebuilt even when the visible order stays
			// the same.
			case nameof(GridColumn.FixedStyle):
				UpdateVisibleColumns();
				GridView?.Rebuild();
				return;
			case nameof(GridColumn.GroupCaptionDisplayFormat):
				// A group caption format only shows on grouped columns, so rows are refreshed only
				// when the sender is a grouped GridColumn.
				var groupedColumn = sender as GridColumn;
				if (groupedColumn != null && groupedColumn.IsGrouped)
					GridView?.UpdateRows();
				return;
			case nameof(GridColumn.TotalSummaryTemplate):
				UpdateTotalSummaryPanel();
				return;
			case nameof(GridColumn.HeaderCaptionLineBreakMode):
			case nameof(GridColumn.Caption):
				UpdateHeaders();
				return;
			case nameof(TextColumnBase.LineBreakMode):
				GridView?.UpdateRowSettings();
				GridView?.UpdateTotalSummaryPanel();
				return;
			case nameof(GridColumn.FieldName):
				GridView?.Rebuild();
				return;
			case nameof(GridColumn.ColumnSpan):
			case nameof(GridColumn.RowSpan):
			case nameof(GridColumn.Row):
			case nameof(GridColumn.Column):
			case nameof(GridColumn.Width):
			case nameof(GridColumn.MinWidth):
			case nameof(GridColumn.MaxWidth):
				GridView?.UpdateColumnLayout();
				return;
			case nameof(GridColumn.ShowFilterIcon):
				var gridColumn = sender as GridColumn;
				// Passes the new flag together with the column's position in VisibleColumns.
				GridView?.UpdateShowFilterIcon(gridColumn.ShowFilterIcon, GetVisibleColumnIndex(gridColumn));
				return;
			case nameof(TemplateColumn.FilterDisplayTemplate):
			case nameof(TemplateColumn.DisplayTemplate):
			case nameof(TemplateColumn.EditTemplate):
			case nameof(TemplateColumn.FilterEditTemplate):
				GridView?.UpdateTemplateColumn();
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Does nothing before initialization. It closes any editor and applies auto-generation,
		/// then builds the order: start-fixed columns, then unfixed columns, then end-fixed
		/// columns, each group in Columns order. Columns that are hidden, not shown in headers, or
		/// outside the advanced layout grid are skipped. Example: A(Start), B, C(End), D(Start)
		/// gives [A, D, B, C]; D is the last start-fixed column and C is the first end-fixed
		/// column, so both get separators.
		/// </summary>
		internal void UpdateVisibleColumns() {
			if(!IsInitialized) return;
			ForceCloseEditor();
			TryAutoGenerateColumns();
			var visibleColumns = new List<GridColumn>();
			var startFixedColumns = new List<GridColumn>();
			var endFixedColumns = new List<GridColumn>();
			for(int i = 0; i < Columns.Count; i++) {
				GridColumn column = Columns[i];
				// Every flag is cleared first, so a column that is no longer at a boundary loses
				// its separator.
				column.HasFixedSeparator = false;
				if(!column.IsVisible || !IsColumnVisibleInHeaders(column) || !IsColumnVisibleInAdvancedLayout(column)) continue;
				if(column.FixedStyle == FixedStyle.Start) {
					startFixedColumns.Add(column);
				}
				else if(column.FixedStyle == FixedStyle.End) {
					endFixedColumns.Add(column);
				}
				else {
					visibleColumns.Add(column);
				}
			}
			// The separators go on the fixed columns next to the scrollable middle: the last
			// start-fixed column and the first end-fixed column.
			if(startFixedColumns.Count > 0)
				startFixedColumns[startFixedColumns.Count - 1].HasFixedSeparator = true;
			if(endFixedColumns.Count > 0)
				endFixedColumns[0].HasFixedSeparator = true;
			visibleColumns.InsertRange(0, startFixedColumns);
			visibleColumns.AddRange(endFixedColumns);
			// If every column was filtered out but Columns is not empty, the first entry of
			// Columns is kept. This holds even if that column is hidden.
			if(!visibleColumns.Any() && Columns.Any())
				visibleColumns.Add(Columns.First());
			// VisibleColumns is replaced and the native view rebuilt only when ListHelper.AreEqual
			// reports a difference, so calls that change nothing do not rebuild.
			if(!ListHelper.AreEqual((IList<GridColumn>)VisibleColumns, visibleColumns)) {
				VisibleColumns = visibleColumns;
				GridView?.Rebuild();
			}
		}
		/// <summary>
		/// When CloseEditor() returns false, CloseEditor(false) is called as a second attempt.
		/// </summary>
		void ForceCloseEditor() {
			if(CloseEditor())
				return;
			CloseEditor(false);
		}
		/// <summary>
		/// With no advanced layout, every column passes. With a layout, Row and Column must both
		/// index into its definitions. Example: with 2 rows and 3 columns, Row 2 or Column -1
		/// excludes the column.
		/// </summary>
		bool IsColumnVisibleInAdvancedLayout(GridColumn column) {
			if(AdvancedColumnLayout == null) return true;
			if(column.Row < 0 || column.Row >= AdvancedColumnLayout.RowDefinitions.Count)
				return false;
			if(column.Column < 0 || column.Column >= AdvancedColumnLayout.ColumnDefinitions.Count)
				return false;
			return true;
		}
		void TryAutoGenerateColumns() {
			if(AutoGenerateColumnsMode == AutoGenerateColumnsMode.None) return;
			if(autoGeneratedColumns != null) return;
			lockOnColumnsCollectionChanged = true;
			try {
				switch(AutoGenerateColumnsMode) {
					case AutoGenerateColumnsMode.Auto:
						if(Columns.Count > 0) {
							// An empty list marks Auto mode as settled with user-declared columns.
							// Its Count of 0 never equals the non-zero Columns.Count, so
							// OnDataColumnsChanged leaves these columns alone.
							autoGeneratedColumns = new List<GridColumn>(); 
						}
						else {
							AppendAutoGeneratedColumns();
						}
						break;
					case AutoGenerateColumnsMode.Add:
						AppendAutoGeneratedColumns();
						break;
					case AutoGenerateColumnsMode.Replace:
						Columns.Clear();
						AppendAutoGeneratedColumns();
						break;
				}
			}
			finally {
				lockOnColumnsCollectionChanged = false;
			}
			OnColumnsCollectionChanged();
			GridView?.Rebuild();
		}
		/// <summary>
		/// Clears the generation marker and removes columns flagged IsAutoGenerated. The loop runs
		/// backward so RemoveAt does not shift indexes it has not visited yet. The lock is held
		/// throughout.
		/// </summary>
		void ResetAutoGeneratedColumns() {
			lockOnColumnsCollectionChanged = true;
			try {
				autoGeneratedColumns = null;
				for(int i = Columns.Count - 1; i >= 0; i--)
					if(Columns[i].IsAutoGenerated) Columns.RemoveAt(i);
			}
			finally {
				lockOnColumnsCollectionChanged = false;
			}
		}
		void AppendAutoGeneratedColumns() {
			if(autoGeneratedColumns != null) return;
			autoGeneratedColumns = GenerateColumns();
			if(autoGeneratedColumns == null) {
				autoGeneratedColumns = new List<GridColumn>();
				return;
			}
			int count = autoGeneratedColumns.Count;
			for(int i = 0; i < count; i++) {
				GridColumn column = autoGeneratedColumns[i];
				if(Columns[column.FieldName] == null && RaiseAutoGeneratingColumn(column))
					Columns.Add(column);
			}
		}
		List<GridColumn> GenerateColumns() {
			// Keeps the order of data.DataColumns, building each candidate from the field's data
			// type, name and MasterDetailHelper caption.
			return data.DataColumns.Select((x) => GridColumnAutoGenerator.TryCreateColumnByValueType(x.GetDataType(), x.Name, MasterDetailHelper.GetCaption(x))).ToList();
		}
		void OnDataColumnsChanged() {
			if(AutoGenerateColumnsMode == AutoGenerateColumnsMode.None) return;
			if(AutoGenerateColumnsMode == AutoGenerateColumnsMode.Auto && autoGeneratedColumns.Count != Columns.Count)
				return;
			BeginUpdate();
			IList<GridColumn> generated = GenerateColumns();
			if(AutoGenerateColumnsMode == AutoGenerateColumnsMode.Replace) {
				autoGeneratedColumns = generated;
				Columns.Clear();
				foreach(GridColumn column in generated)
					if(RaiseAutoGeneratingColumn(column))
						Columns.Add(column);
			}
			else {
				// Field names must be unique here, because ToDictionary throws on a duplicate key.
				Dictionary<string, GridColumn> oldColumnsDict = autoGeneratedColumns.ToDictionary((c) => c.FieldName);
				foreach(GridColumn column in generated) {
					// Remove returns true for fields that already existed, and those are kept.
					// After the loop the dictionary holds only fields the data no longer has.
					if(!oldColumnsDict.Remove(column.FieldName)) {
						autoGeneratedColumns.Add(column);
						if(RaiseAutoGeneratingColumn(column))
							Columns.Add(column);
					}
				}
				foreach(GridColumn column in oldColumnsDict.Values) {
					autoGeneratedColumns.Remove(column);
					Columns.Remove(column);
				}
			}
			SortingColumnManager.SetColumnsCollection(Columns, IsInitialized);
			SortingColumnManager.GroupAndSortData();
			EndUpdate();
		}
		/// <summary>
		/// The old appearance object is detached and the new one attached to this grid.
		/// </summary>
		void OnItemAppearanceChanged(DataGridItemAppearanceBase oldValue, DataGridItemAppearanceBase newValue) {
			((IAppearanceElement)oldValue)?.Detach();
			((IAppearanceElement)newValue)?.Attach(this);
		}
		void OnSortModeChanged(GridSortMode oldValue, GridSortMode newValue) {
			// A new manager is created for the new mode instead of updating the existing one.
			SortingColumnManager = DevExpress.Maui.DataGrid.Internal.SortingColumnManager.Create(Columns, data, newValue, IsInitialized);
		}
		void OnIsReadOnlyChanged(bool oldValue, bool newValue) {
			// Copies the grid's read-only flag into every column's IsParentReadOnly.
			Columns?.ForEach((x) => x.IsParentReadOnly = newValue, false);
		}
		void OnAutoExpandAllGroupsChanged(bool oldValue, bool newValue) {
			data.AutoExpandAllGroups = newValue;
		}
		/// <summary>
		/// Unsubscribes from the old layout and clears its binding context before recomputing. The
		/// new layout then gets the grid's BindingContext and a subscription, so only the current
		/// layout's LayoutChanged triggers an update.
		/// </summary>
		void OnAdvancedColumnLayoutChanged(AdvancedColumnLayout oldColumnLayout) {
			if(oldColumnLayout != null) {
				oldColumnLayout.LayoutChanged -= OnAdvancedColumnLayoutChanged;
				oldColumnLayout.BindingContext = null;
			}
			OnLayoutChangedCore();
			if(AdvancedColumnLayout != null) {
				AdvancedColumnLayout.BindingContext = BindingContext;
				AdvancedColumnLayout.LayoutChanged += OnAdvancedColumnLayoutChanged;
			}
		}
		void OnAdvancedColumnLayoutChanged(object sender, EventArgs e) {
			OnLayoutChangedCore();
		}
		/// <summary>
		/// Visible columns are recomputed first, because the layout's bounds decide which columns
		/// pass, and then the native column layout is updated.
		/// </summary>
		void OnLayoutChangedCore() {
			UpdateVisibleColumns();
			GridView?.UpdateColumnLayout();
		}
		void OnAllowCascadeUpdateChanged() {
			GridView?.UpdateAllowCascadeUpdate();
		}
		void OnAllowVirtualHorizontalScrollingChanged() {
			GridView?.UpdateAllowVirtualHorizontalScrolling();
		}
		void OnScrollBarVisibilityChanged() {
			GridView?.UpdateAppearance();
		}
		/// <summary>
		/// Turning the option off also invalidates measure, so the grid is measured again.
		/// </summary>
		void OnReduceHeightToContentChanged() {
			GridView?.UpdateReduceHeightToContent();
			if(!ReduceHeightToContent)
				InvalidateMeasure();
		}
		void OnRowHeightChanged(double oldValue, double newValue) {
			GridView?.UpdateRowSettings();
		}
		void UpdateColumnHeaderSettings() {
			GridView?.UpdateHeaderSettings();
		}
		void OnShowGroupedColumnsChanged() {
			UpdateVisibleColumns();
		}
		void OnIsPullToRefreshEnabledChanged() {
			UpdatePullToRefreshInNative();
		}
		void OnIsLoadMoreEnabledChanged() {
			UpdateLoadMoreInNative();
		}
		void OnIsRefreshingChanged() {
			// Only the switch to false reaches the native view, where it ends the refresh
			// indicator.
			if(!IsRefreshing)
				GridView?.EndRefreshing();
		}
		/// <summary>
		/// Moves the CanExecuteChanged subscription from the old command to the new one, so the
		/// native pull-to-refresh state follows only the current command.
		/// </summary>
		void OnPullToRefreshCommandChanged(ICommand oldValue, ICommand newValue) {
			if(oldValue != null) {
				oldValue.CanExecuteChanged -= PullToRefreshCommandCanExecuteChanged;
			}
			if(newValue != null) {
				newValue.CanExecuteChanged += PullToRefreshCommandCanExecuteChanged;
			}
		}
		void OnLoadMoreCommandChanged(ICommand oldValue, ICommand newValue) {
			if(oldValue != null) {
				oldValue.CanExecuteChanged -= LoadMoreCommandCanExecuteChanged;
			}
			if(newValue != null) {
				newValue.CanExecuteChanged += LoadMoreCommandCanExecuteChanged;
			}
		}
		/// <summary>
		/// IsRefreshing is set before the command and the event run, so handlers see a refresh in
		/// progress. Load more uses the same flag.
		/// </summary>
		internal void StartPullToRefresh() {
			IsRefreshing = true;
			PullToRefreshCommand?.Execute(null);
			RaisePullToRefresh();
		}
		internal void StartLoadMore() {
			IsRefreshing = true;
			LoadMoreCommand?.Execute(null);
			RaiseLoadMore();
		}
		/// <summary>
		/// Disabled returns false. Enabled with no command returns true, so the event alone can
		/// serve. Enabled with a command defers to CanExecute(null).
		/// </summary>
		internal bool CanPullToRefreshExecute() {
			if(IsPullToRefreshEnabled && PullToRefreshCommand == null)
				return true;
			return IsPullToRefreshEnabled && PullToRefreshCommand != null && PullToRefreshCommand.CanExecute(null);
		}
		internal bool CanLoadMoreExecute() {
			if(IsLoadMoreEnabled && LoadMoreCommand == null)
				return true;
			return IsLoadMoreEnabled && LoadMoreCommand != null && LoadMoreCommand.CanExecute(null);
		}
		void UpdateLoadMoreInNative() {
			GridView?.UpdateLoadMore();
		}
		void PullToRefreshCommandCanExecuteChanged(object sender, EventArgs e) {
			UpdatePullToRefreshInNative();
		}
		void LoadMoreCommandCanExecuteChanged(object sender, EventArgs e) {
			UpdateLoadMoreInNative();
		}
		void UpdatePullToRefreshInNative() {
			GridView?.UpdatePullToRefresh();
		}
		void OnGroupRowTemplateChanged() {
			GridView?.UpdateRows();
		}
		void OnColumnHeaderContentTemplateChanged() {
			GridView?.UpdateHeaderSettings();
		}
		void OnTotalSummaryTemplateChanged() {
			UpdateTotalSummaryPanel();
		}
		void OnGroupCaptionTemplateChanged() {
			GridView?.UpdateRows();
		}
		/// <summary>
		/// Any open editor is closed first, and sorting changes only if no editor stays open
		/// afterwards.
		/// </summary>
		internal void TapInHeader(GridColumn column) {
			CloseEditor();
			if(!IsEditing)
				ChangeColumnSorting(column);
		}
		/// <summary>
		/// Toggles the group between expanded and collapsed. It is ignored when collapsing is not
		/// allowed or the open editor cannot be closed.
		/// </summary>
		internal void TapInGroupRow(int visibleIndex) {
			if(!AllowGroupCollapse)
				return;
			if(!CloseEditor())
				return;
			int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
			if(data.IsGroupCollapsed(rowHandle))
				ExpandGroupRow(rowHandle, true);
			else
				CollapseGroupRow(rowHandle, true);
		}
		/// <summary>
		/// Sort order cycles None → Ascending → Descending → None. The column's AllowSort overrides
		/// the grid's AllowSort when it is not null.
		/// </summary>
		internal void ChangeColumnSorting(GridColumn column) {
			if(column == null) return;
			if(!GetActualColumnAllowSort(column)) return;
			if(column.SortOrder == DataSortOrder.None)
				column.SortOrder = DataSortOrder.Ascending;
			else if(column.SortOrder == DataSortOrder.Ascending)
				column.SortOrder = DataSortOrder.Descending;
			else
				column.SortOrder = DataSortOrder.None;
		}
		bool GetActualColumnAllowSort(GridColumn column) {
			return column.AllowSort ?? AllowSort;
		}
		/// <summary>
		/// Reuses the given object when it is a CellData, otherwise allocates a new one. Filter-row
		/// values come from the AutoFilterValue of the matching visible column; data rows read the
		/// data layer and look the column up by field name. Every field is reassigned, including
		/// IsValueChanged = false, because a reused object still holds another cell's state.
		/// </summary>
		internal CellData UpdateOrCreateCellData(int visibleIndex, string fieldName, object reuseCellData) {
			CellData cell = reuseCellData as CellData;
			if(cell == null)
				cell = new CellData();
			int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
			object value;
			GridColumn column;
			if(rowHandle != AutoFilterRowHandle) {
				value = data.GetCellValue(rowHandle, fieldName);
				column = Columns[fieldName];
			}
			else {
				column = VisibleColumns.FirstOrDefault((it) => it.FieldName == fieldName);
				value = column?.AutoFilterValue;
			}
			cell.Index = new CellIndex(rowHandle, fieldName);
			cell.Item = GetRowItem(rowHandle);
			cell.Value = value;
			cell.IsValueChanged = false;
			cell.IsSelected = SelectedRowHandle == rowHandle;
			cell.DisplayText = GetCellDisplayText(value, rowHandle, column);
			return cell;
		}
		/// <summary>
		/// Header and group-row taps do their own work and raise Tap. A tap outside any row closes
		/// the editor unless the mode is Never. A row tap closes an editor open elsewhere, selects
		/// the row only if no editor is still open, runs RowTapCommand with the row item, raises
		/// Tap, and then opens an editor according to EditorShowMode.
		/// </summary>
		internal void ElementTap(int rowVisibleIndex, int columnIndex, DataGridElement element) {
			GridColumn column = GetColumnByVisibleIndex(columnIndex);
			int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
			string fieldName = column?.FieldName;
			if(element == DataGridElement.ColumnHeader) {
				TapInHeader(column);
				RaiseTap(rowHandle, fieldName, element);
				return;
			}
			if(element == DataGridElement.GroupRow) {
				TapInGroupRow(rowVisibleIndex);
				RaiseTap(rowHandle, fieldName, element);
				return;
			}
			if(rowHandle == InvalidRowHandle) {
				if(EditorShowMode != EditorShowMode.Never)
					CloseEditor();
				RaiseTap(rowHandle, fieldName, element);
				return;
			}
			// Captured before selection changes so TapSelectedRow can compare with it. Example:
			// with row 5 selected, a tap on row 5 opens an editor, while a tap on row 7 only
			// selects it.
			var prevSelectedRowHandle = SelectedRowHandle;
			CloseEditorByTapOutsideCell(rowHandle, columnIndex);
			var cellIndex = new CellIndex(rowHandle, fieldName) { ColumnIndex = columnIndex };
			if(!IsEditing)
				selectionStrategy.SetSelectedRowHandle(rowHandle);
			if(RowTapCommand != null) {
				object cmdParameter = GetRowItem(rowHandle);
				if(RowTapCommand.CanExecute(cmdParameter))
					RowTapCommand.Execute(cmdParameter);
			}
			RaiseTap(rowHandle, fieldName, element);
			if(IsEditing)
				return;
			if(EditorShowMode == EditorShowMode.Tap ||
				(EditorShowMode == EditorShowMode.TapSelectedRow && prevSelectedRowHandle == rowHandle) ||
				(EditorShowMode == EditorShowMode.Never && rowHandle == AutoFilterRowHandle)) {
				OpenInplaceEditor(cellIndex);
			}
		}
		/// <summary>
		/// Runs no editor or selection logic, only RowTapConfirmedCommand and the event.
		/// </summary>
		internal void ElementTapConfirmed(int rowVisibleIndex, int columnIndex, DataGridElement element) {
			string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
			int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
			if(RowTapConfirmedCommand != null) {
				object cmdParameter = GetRowItem(rowHandle);
				if(RowTapConfirmedCommand.CanExecute(cmdParameter))
					RowTapConfirmedCommand.Execute(cmdParameter);
			}
			RaiseTapConfirmed(rowHandle, fieldName, element);
		}
		/// <summary>
		/// Out-of-range taps raise DoubleTap with the original element and stop. Otherwise the
		/// event is raised as Row. An editor opens in DoubleTap mode, and always for the filter
		/// row.
		/// </summary>
		internal void ElementDoubleTap(int rowVisibleIndex, int columnIndex, DataGridElement element) {
			string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
			int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
			var cellIndex = new CellIndex(rowHandle, fieldName) { ColumnIndex = columnIndex };
			// The filter row passes this check even with a negative visible index. Column indexes
			// outside VisibleColumns do not.
			if((rowVisibleIndex < 0 && rowHandle != AutoFilterRowHandle) || (columnIndex < 0 || VisibleColumns.Count <= columnIndex)) {
				RaiseDoubleTap(rowHandle, fieldName, element);
				return;
			}
			CloseEditorByTapOutsideCell(rowHandle, columnIndex);
			if(cellIndex.Equals(CellIndex.InvalidIndex))
				return;
			if(RowDoubleTapCommand != null) {
				object cmdParameter = GetRowItem(rowHandle);
				if(RowDoubleTapCommand.CanExecute(cmdParameter))
					RowDoubleTapCommand.Execute(cmdParameter);
			}
			RaiseDoubleTap(rowHandle, fieldName, DataGridElement.Row);
			if(IsEditing)
				return;
			if(EditorShowMode == EditorShowMode.DoubleTap || rowHandle == AutoFilterRowHandle) {
				OpenInplaceEditor(cellIndex);
			}
		}
		/// <summary>
		/// Out-of-range presses raise LongPress with the original element. In-range presses close
		/// an editor open elsewhere, run RowLongPressCommand and raise LongPress as Row. This
		/// handler never opens an editor.
		/// </summary>
		internal void ElementLongPress(int rowVisibleIndex, int columnIndex, DataGridElement element) {
			string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
			int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
			if((rowVisibleIndex < 0 || columnIndex < 0 || VisibleColumns.Count <= columnIndex)) {
				RaiseLongPress(rowHandle, fieldName, element);
				return;
			}
			CloseEditorByTapOutsideCell(rowHandle, columnIndex);
			if(RowLongPressCommand != null) {
				object cmdParameter = GetRowItem(rowHandle);
				if(RowLongPressCommand.CanExecute(cmdParameter))
					RowLongPressCommand.Execute(cmdParameter);
			}
			RaiseLongPress(rowHandle, fieldName, DataGridElement.Row);
		}
		/// <summary>
		/// Returns true when nothing needs closing: no edit is in progress, a data-row edit is open
		/// in Never mode, or the gesture lands on the edited cell. Otherwise it returns the result
		/// of CloseEditor().
		/// </summary>
		bool CloseEditorByTapOutsideCell(int rowHandle, int columnIndex) {
			if(IsEditing) {
				if(EditorShowMode != EditorShowMode.Never ||
					currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle) {
					if(currentEditRowViewModel.CellIndex.ColumnIndex != columnIndex ||
						currentEditRowViewModel.CellIndex.RowHandle != rowHandle) {
						return CloseEditor();
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Returns null when the visible index maps to no row or to no item.
		/// </summary>
		internal SwipeItemData GetSwipeItemModel(int visibleIndex, GridSwipeItem swipeItem) {
			int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
			if(rowHandle == InvalidRowHandle)
				return null;
			object item = GetRowItem(rowHandle);
			if(item == null)
				return null;
			return new SwipeItemData(swipeItem, item);
		}
		/// <summary>
		/// Out-of-range or negative indexes return null instead of throwing.
		/// </summary>
		GridColumn GetColumnByVisibleIndex(int cellVisibleIndex) {
			if(VisibleColumns.Count <= cellVisibleIndex || cellVisibleIndex < 0)
				return null;
			return VisibleColumns[cellVisibleIndex];
		}
		/// <summary>
		/// Falls back to lookup by field name when ColumnIndex does not map to a visible column.
		/// </summary>
		GridColumn GetColumnByCellIndex(CellIndex cellIndex) {
			GridColumn gridColumn = GetColumnByVisibleIndex(cellIndex.ColumnIndex);
			if(gridColumn == null)
				gridColumn = Columns[cellIndex.FieldName];
			return gridColumn;
		}
		internal void UpdateNativeSwipeItemsAppearance() {
			GridView?.UpdateSwipeItemsAppearance();
		}
		void OnAppearancePropertyChanged() {
			GridView?.UpdateGridStyle();
			((IAppearanceOwner)this).OnAppearanceChanged(false);
		}
		/// <summary>
		/// Priority is an explicitly set SelectedRowHandle, then an explicitly set SelectedItem,
		/// then a reset when ItemsSource is present. IsSet tells explicit values apart from
		/// defaults.
		/// </summary>
		internal void SetInitialSelection() {
			if(IsSet(SelectedRowHandleProperty))
				selectionStrategy.OnSelectedRowHandleChanged(SelectedRowHandle);
			else if(IsSet(SelectedItemProperty))
				selectionStrategy.OnSelectedItemChanged(SelectedItem);
			else if(ItemsSource != null)
				selectionStrategy.ResetSelection();
		}
		void UpdateFocusedRowIndex() {
#pragma warning disable DX0002
			GridView?.SetFocusedRowIndex(GetRowVisibleIndex(SelectedRowHandle));
#pragma warning restore
		}
		/// <summary>
		/// Copies the data controller's selection into the grid. It stops before initialization,
		/// and when initial selection is not allowed while no row is selected or SelectedRowHandle
		/// was never set. While a filter is being applied with the filter row selected, the grid's
		/// handle is written back to the data layer so the filter row keeps the selection. When the
		/// handles already match, the strategy is notified again instead of assigning the property.
		/// </summary>
		internal void OnDataControllerSelectionChanged() {
			if(!IsInitialized)
				return;
			if(!AllowInitiallySelectedRow && (SelectedRowHandle == InvalidRowHandle || !IsSet(SelectedRowHandleProperty)))
				return;
			if(updateRowHandleFromFilter && SelectedRowHandle == AutoFilterRowHandle) {
				data.SelectedRowHandle = SelectedRowHandle;
				return;
			}
			var selectedRowHandle = data.SelectedRowHandle;
			if(SelectedRowHandle == selectedRowHandle)
				selectionStrategy.OnSelectedRowHandleChanged(SelectedRowHandle);
			else
				SelectedRowHandle = selectedRowHandle;
		}
		/// <summary>
		/// Only None and Single are handled; any other value leaves selectionStrategy as it is.
		/// </summary>
		void UpdateSelectionStrategy() {
			switch(SelectionMode) {
				case SelectionMode.None:
					selectionStrategy = new SelectionStrategyNone(this);
					break;
				case SelectionMode.Single:
					selectionStrategy = new SelectionStrategySingle(this);
					break;
			}
		}
		void UpdateSelectedItem() {
			SelectedItem = GetRowItem(SelectedRowHandle);
		}
		internal event EventHandler<CustomUniqueValuesEventArgs> CustomUniqueValues;
		internal GridFilter Filter { get; private set; }
		internal bool HasUserFilter { get { return CustomFilter != null; } }
		void InitFiltering() {
			// GridFilter wraps Columns, and its PropertyChanged drives all filtering through
			// OnFilterPropertyChanged.
			Filter = new GridFilter(Columns);
			Filter.PropertyChanged += OnFilterPropertyChanged;
		}
		void UpdateFilter(CriteriaOperator actualFilterExpression, bool isActive) {
			FilteringContext.SetFilter();
			data.SetFilter(actualFilterExpression, isActive);
		}
		/// <summary>
		/// The guards stop a feedback loop. OnFilterExpressionChanged writes FilterString back,
		/// which re-enters here and stops because ToString() already matches. An empty string with
		/// no expression also does nothing.
		/// </summary>
		void OnFilterStringChanged(string oldValue, string newValue) {
			if(FilterExpression == null && FilterString == string.Empty)
				return;
			if(FilterExpression != null && FilterExpression.ToString() == FilterString)
				return;
			FilterExpression = CriteriaOperator.TryParse(FilterString);
		}
		/// <summary>
		/// A null expression becomes an empty string. Assigning Filter.FilterExpression then leads
		/// to OnFilterPropertyChanged.
		/// </summary>
		void OnFilterExpressionChanged() {
			FilterString = FilterExpression != null ? FilterExpression.ToString() : string.Empty;
			Filter.FilterExpression = FilterExpression;
		}
		/// <summary>
		/// A change to IsActive alone leaves the expression text as it is, so ActualFilterString is
		/// not rewritten. updateRowHandleFromFilter is true only while UpdateFilter runs, so
		/// OnDataControllerSelectionChanged can recognize selection changes caused by filtering.
		/// The filter row is redrawn afterwards.
		/// </summary>
		void OnFilterPropertyChanged(object sender, PropertyChangedEventArgs e) {
			CriteriaOperator actualFilterExpression = Filter.ActualFilterExpression;
			if(e.PropertyName != nameof(Filter.IsActive))
				ActualFilterString = actualFilterExpression == null ? string.Empty : actualFilterExpression.ToString();
			updateRowHandleFromFilter = true;
			UpdateFilter(actualFilterExpression, Filter.IsActive);
			updateRowHandleFromFilter = false;
			GridView?.UpdateRow(AutoFilterRowHandle);
			FilteringContext.NotifyFilterChanged();
		}
		void OnShowFilterIconChanged() {
			GridView?.UpdateShowFilterIcon();
		}
		/// <summary>
		/// Hiding the filter row cancels an editor open on it and calls ClearFilter before the
		/// native row is hidden.
		/// </summary>
		void OnShowAutoFilterRowChanged() {
			if(!ShowAutoFilterRow) {
				if(IsEditing) {
					if(currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle)
						CloseEditor(false);
				}
				ClearFilter();
			}
			GridView?.UpdateShowFilterRow();
		}
		void OnAutoFilterRowHeightChanged(double oldValue, double newValue) {
			GridView?.UpdateFilterRowHeight();
		}
		/// <summary>
		/// Columns with FilterMode.Value return formatted display text with no row context. All
		/// other columns return the value's ToString(), or an empty string for null.
		/// </summary>
		string GetDisplayOrValueText(object value, int rowHandle, GridColumn column) {
			if(column != null && column.FilterMode == DataFilterMode.Value)
				return GetCellDisplayText(value, InvalidRowHandle, column);
			return value != null ? value.ToString() : string.Empty;
		}
		/// <summary>
		/// The client gets four delegates: read FilterExpression, write it, create a filtering
		/// column that looks up Columns by property name only when called, and run work through
		/// Dispatcher.
		/// </summary>
		FilteringUIContextClient CreateFilteringUIContextClient() {
			return new FilteringUIContextClient(
				() => FilterExpression,
				(x) => FilterExpression = x,
				(propertyName) => CreateFilteringColumn(propertyName, () => Columns[propertyName]),
				(x) => Dispatcher.Dispatch(x));
		}
	}
}
