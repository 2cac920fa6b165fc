/*
 * Adapts a DevExpress data controller to a MAUI data grid. The grid hands in a data source,
 * filter, summaries, group column and sort columns; the provider passes them to an inner
 * DXDataController and exposes row handles, cell values, group and summary data back to the grid.
 * The controller calls back through the implemented interfaces: visual-client callbacks redraw
 * rows and totals, sort callbacks delegate to a lazily built GridColumnSortData, and data
 * callbacks supply unbound, complex and predefined-filter columns. The validation callbacks record
 * cell errors that SetCellValue reads. Two lockers are shared state: one is held while summaries
 * or grouping change, and one suppresses column-change notifications while unbound columns are
 * rebuilt.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.Globalization;
using System.Threading.Tasks;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Helpers;
using System.Dynamic;
using DevExpress.Data.Helpers.LohPooled;
using DevExpress.Utils;
using ValueComparer = DevExpress.Data.ValueComparer;

namespace DevExpress.Maui.Core.Internal {
    public class DataGridDataProvider : IDataGridDataProvider, IDataControllerCurrentSupport, IDataControllerVisualClient, IDataControllerSort, IDataControllerData, IDataControllerData2, IDataControllerValidationSupport {
        /// <summary>
        /// Resolves the element type of a data source from the runtime type of the source object,
        /// through the data library's list helper; the dynamic-type flag it reports is discarded.
        /// </summary>
        public static Type GetRowType(object itemsSource) {
            bool isDynamic;
            return ListDataControllerHelper.GetRowType(itemsSource.GetType(), out isDynamic);
        }
        /// <summary>
        /// Creates an instance of the data source's row type with its parameterless constructor;
        /// any exception from Activator, such as a missing constructor, reaches the caller.
        /// </summary>
        public static object TryCreateInstanceOfRowType(object itemsSource) {
            try {
                return Activator.CreateInstance(GetRowType(itemsSource));
            }
            catch(Exception) {
                throw;
            }
        }

        /// <summary>
        /// The grid this provider serves: the target of every notification, and the source of
        /// filter, summaries, columns and selection rules.
        /// </summary>
        readonly IDataGrid grid;
        /// <summary>
        /// Inner controller that does the filtering, sorting, grouping and summaries; the
        /// constructor registers this provider as all of its clients.
        /// </summary>
        readonly DXDataController data;

        /// <summary>
        /// Holds the message from the most recent cell-post exception; SetCellValue clears it
        /// before writing and returns it afterwards.
        /// </summary>
        string? validationError = null;
        /// <summary>
        /// updateLayoutLocker is held while summary lists or grouping are replaced;
        /// updateColumnsLocker suppresses grid column notifications during UpdateUnboundColumns.
        /// </summary>
        readonly Locker updateLayoutLocker, updateColumnsLocker;

        public bool IsSorted => data.IsSorted;
        public bool IsGrouped => data.IsGrouped;
        public int GroupRowCount => data.GroupRowCount;

        /// <summary>
        /// Cached copy of the controller's visible count, refreshed only by UpdateVisibleRowCount,
        /// so it can lag behind until that runs.
        /// </summary>
        public int VisibleRowCount { get; private set; }
        public bool AutoExpandAllGroups {
            get => data.AutoExpandAllGroups;
            set => data.AutoExpandAllGroups = value;
        }
        public int SelectedRowHandle {
            get => data.CurrentControllerRow;
            set => data.CurrentControllerRow = value;
        }
        public DataColumnInfoCollection DataColumns => data.Columns;
        public GroupRowInfoCollection GroupInfo => data.GroupInfo;
        public object? DataSource { get; private set; }
        public IList? DataSourceList { get; private set; }
        public BindingListAdapterBase? DataSourceBindingList => DataSourceList as BindingListAdapterBase;
        ValueComparer ValueComparer => data.ValueComparer;
        bool IsReady => data.IsReady;

        public DataGridDataProvider(IDataGrid grid) {
            this.updateLayoutLocker = new Locker();
            this.updateColumnsLocker = new Locker();
            this.grid = grid;
            // Registering this instance as every client makes the controller call back here for
            // redraws, sorting text, unbound data, selection and validation.
            this.data = new DXDataController() { VisualClient = this, DataClient = this, ValidationClient = this, CurrentClient = this, SortClient = this };
            data.CustomSummary += OnDataControllerCustomSummary;
            data.ListChanged += OnDataControllerListChanged;
            data.VisibleRowCountChanged += OnVisibleRowCountChanged;
        }
        event EventHandler? visibleRowCountChanged;
        event EventHandler IDataGridDataProvider.VisibleRowCountChanged {
            add { visibleRowCountChanged += value; }
            remove { visibleRowCountChanged -= value; }
        }
        void OnVisibleRowCountChanged(object? sender, EventArgs e) {
            UpdateVisibleRowCount();
        }
        void UpdateVisibleRowCount() {
            // The cache is updated before the event fires so that handlers reading VisibleRowCount
            // see the new value.
            VisibleRowCount = data.VisibleCount;
            visibleRowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        void OnDataControllerListChanged(object? sender, ListChangedEventArgs e) {
            // Deleting an item forces a row update first, which also closes any open editor,
            // before the grid gets the list change and refreshes selection.
            if(e.ListChangedType == ListChangedType.ItemDeleted) {
                ((IDataControllerVisualClient)this).UpdateRows(0);
            }
            grid.OnListChanged(e);
            grid.OnDataControllerSelectionChanged();
        }
        void OnDataControllerCustomSummary(object? sender, CustomSummaryEventArgs e) {
            grid.RaiseCalculateCustomSummary(e);
        }
        /// <summary>
        /// Binds a new source. Initial selection is blocked during binding and restored afterwards,
        /// so that loading does not pick a current row when the grid disallows an initially
        /// selected row. Filter and both summary lists are applied within one BeginUpdate/EndUpdate
        /// pair, after SetDataSource, because the summaries look up fields in data.Columns, which
        /// are built from the new source.
        /// </summary>
        public void SetDataSource(object? dataSource, bool allowLiveDataShaping) {
            DataSource = dataSource;
            UpdateAllowInitialSelection(false);
            // The raw source is kept in DataSource, while the controller gets the extracted list;
            // MoveRow works on the raw source.
            DataSourceList = DataBindingHelper.ExtractDataSource(DataSource, allowLiveDataShaping);
            data.BeginUpdate();
            data.SetDataSource(DataSourceList);
            data.FilterCriteria = grid.FilterCriteria;
            ResetGroupSummaries();
            ResetTotalSummaries();
            data.EndUpdate();
            UpdateVisibleRowCount();
            UpdateAllowInitialSelection(true);
        }
        /// <summary>
        /// Only the criteria reach the controller; the isActive flag is not used here.
        /// </summary>
        public void SetFilter(CriteriaOperator? actualFilterExpression, bool isActive) {
            data.FilterCriteria = actualFilterExpression;
        }
        public void UpdateUnboundColumns() {
            // The locker is held so that the UpdateColumns callback raised while columns are
            // repopulated returns early instead of notifying the grid.
            updateColumnsLocker.DoLockedAction(() => {
                data.RePopulateColumns(false);
            });
        }
        /// <summary>
        /// Rebuilds group summaries from the grid's definitions. Definitions whose field is not a
        /// controller column are skipped. Each item is tagged with the grid's summary object, which
        /// later serves as the lookup key in GetGroupSummaryValue and GetGroupSummaries.
        /// </summary>
        public void ResetGroupSummaries() {
            List<SummaryItem> groupSummaries = new();
            foreach(IDataGrid.IGroupSummary groupSummary in grid.GroupSummaries) {
                DataColumnInfo? info = data.Columns[groupSummary.FieldName];
                if(info == null) continue;
                SummaryItem summaryItem = new SummaryItem(info, groupSummary.Type, groupSummary, groupSummary.IgnoreNullValues);
                groupSummaries.Add(summaryItem);
            }

            updateLayoutLocker.DoLockedAction(() => {
                data.GroupSummary.ClearAndAddRange(groupSummaries.ToArray());
            });
        }
        /// <summary>
        /// Same as ResetGroupSummaries but for total summaries; the grid summary object tags each
        /// item, so GetTotalSummaryValue can find the value by that object.
        /// </summary>
        public void ResetTotalSummaries() {
            List<SummaryItem> totalSummaries = new();
            foreach(IDataGrid.ITotalSummary totalSummary in grid.TotalSummaries) {
                DataColumnInfo? info = data.Columns[totalSummary.FieldName];
                if(info == null) continue;
                SummaryItem summaryItem = new SummaryItem(info, totalSummary.Type, totalSummary, totalSummary.IgnoreNullValues);
                totalSummaries.Add(summaryItem);
            }
            updateLayoutLocker.DoLockedAction(() => {
                data.TotalSummary.ClearAndAddRange(totalSummaries.ToArray());
            });
        }
        public void ResetSelection() {
            data.CurrentControllerRow = 0;
        }
        /// <summary>
        /// Does nothing when the grid allows an initially selected row; otherwise it toggles both
        /// whether the controller may hold a current row and whether focus is kept on updates.
        /// </summary>
        void UpdateAllowInitialSelection(bool value) {
            if(grid.AllowInitiallySelectedRow) return;
            data.AllowCurrentControllerRow = value;
            data.KeepFocusedRowOnUpdate = value;
        }
        public void DeleteRow(int rowHandle) {
            // Negative handles, which include group rows, are ignored.
            if(rowHandle < 0) return;
            data.DeleteRow(rowHandle);
        }
        /// <summary>
        /// Applies the grid's group column and the given sort columns in one call. The group column
        /// goes first and counts as the single grouping level. Sort columns are taken only when
        /// they have a sort index, a real sort order and are not grouped. Columns whose field is
        /// missing from the controller are dropped. Nothing happens before the grid is loaded.
        /// </summary>
        public void GroupAndSortData(IEnumerable<IDataGrid.IColumn>? sortColumns) {
            if(grid.IsLoaded == false) return;
            List<DataColumnSortInfo> columns = new List<DataColumnSortInfo>();
            int groupCount = 0;
            DataColumnSortInfo? groupInfo = null;
            if(grid.GroupColumn != null) {
                groupInfo = GetSortInfo(grid.GroupColumn);
                if(groupInfo != null) {
                    columns.Add(groupInfo);
                    groupCount++;
                }
            }
            if(sortColumns != null) {
                foreach(IDataGrid.IColumn column in sortColumns) {
                    if((column.SortIndex > -1) && (column.SortOrder != DataSortOrder.None) && (!column.IsGrouped)) {
                        DataColumnSortInfo? sortInfo = GetSortInfo(column);
                        if(sortInfo != null) columns.Add(sortInfo);
                    }
                }
            }
            // The open editor is closed without saving, because re-sorting moves rows under it.
            grid.CloseEditor(false);
            // A change in the number of grouping levels changes the visible columns, so the grid
            // updates them and the layout lock is taken until the new sort info is applied.
            if(data.SortInfo.GroupCount != groupCount) {
                grid.UpdateVisibleColumns(isGroupingChanged: true);
                updateLayoutLocker.Lock();
            }
            
            // When the same single group column is applied again, auto-expand is turned off while
            // the sort info is replaced and then restored, so reapplying it does not re-expand
            // every group.
            bool autoExpand = AutoExpandAllGroups;
            if(autoExpand && groupCount == 1) {
                var dataGroupInfo = data.SortInfo.GroupCount == 1 ? data.SortInfo.First() : null;
                if(groupInfo!.ColumnInfo == dataGroupInfo?.ColumnInfo) AutoExpandAllGroups = false;
            }
            // The first groupCount entries of the array become grouping levels and the rest become
            // sort levels, which is why the group column was added first.
            data.SortInfo.ClearAndAddRange(columns.ToArray(), groupCount);
            AutoExpandAllGroups = autoExpand;
            // Headers are refreshed only when the grid is not locked; the grid selection is
            // refreshed in either case.
            updateLayoutLocker.Unlock();
            if(!grid.IsLocked()) grid.UpdateHeaders();
            grid.OnDataControllerSelectionChanged();
        }
        /// <summary>
        /// Returns null when the column's field is not a controller column; its callers skip such
        /// columns.
        /// </summary>
        DataColumnSortInfo? GetSortInfo(IDataGrid.IColumn column) {
            DataColumnInfo? info = data.Columns[column.FieldName];
            if(info == null) {
                return null;
            }
            return new DataColumnSortInfo(info, GetColumnSortOrder(column.SortOrder), column.GroupInterval);
        }
        /// <summary>
        /// Every value other than Descending, None included, maps to Ascending.
        /// </summary>
        ColumnSortOrder GetColumnSortOrder(DataSortOrder sortOrder) {
            if(sortOrder == DataSortOrder.Descending) return ColumnSortOrder.Descending;
            return ColumnSortOrder.Ascending;
        }
        
        /// <summary>
        /// Reorders the underlying source so a dragged row lands next to the target row. Only IList
        /// and DataTable sources are supported; other sources are left alone. Sort column values
        /// are written first, so the moved row takes the target's sort or group values, and the
        /// source change runs inside BeginUpdate/EndUpdate so the controller rebuilds once.
        /// </summary>
        public void MoveRow(int sourceRowHandle, int targetRowHandle, Dictionary<string, object?>? sortColumnValues) {
            if(!(DataSource is IList) && !(DataSource is DataTable))
                return;
            int sourceRowIndex = GetSourceRowIndex(sourceRowHandle);
            int targetRowIndex = 0;
            CalcTargetIndexes(sourceRowHandle, sourceRowIndex, ref targetRowHandle, ref targetRowIndex);
            data.BeginUpdate();
            SetSortColumnValues(sortColumnValues, sourceRowHandle);
            DoSourceModification(sourceRowHandle, sourceRowIndex, targetRowIndex);
            data.EndUpdate();
        }
        /// <summary>
        /// Translates a target handle into a source index for a remove-then-insert move. A
        /// group-row target is replaced by its first child, one handle earlier when the source is
        /// at or after that child, and the direction flag is inverted. Example, ascending: source
        /// handle 2 at index 5, target handle 4 at index 7; moving down with 5 &lt; 7 keeps 7, and
        /// since removing index 5 shifts the target to 6, inserting at 7 puts the row just after
        /// it.
        /// </summary>
        void CalcTargetIndexes(int sourceRowHandle, int sourceRowIndex, ref int targetRowHandle, ref int targetRowIndex) {
            bool isDescending = GetIsDescendingSortMode();
            if(IsGroupRow(targetRowHandle)) {
                isDescending = !isDescending;
                targetRowHandle = GetChildRowHandle(targetRowHandle, 0);
                if(sourceRowHandle >= targetRowHandle) {
                    --targetRowHandle;
                }
                targetRowIndex = GetSourceRowIndex(targetRowHandle);
            }
            else {
                targetRowIndex = GetSourceRowIndex(targetRowHandle);
            }
            // Moving down the grid places the row after the target; moving up places it before.
            // The index is adjusted by one where list order and grid order disagree, and the
            // adjustment is mirrored for descending sorts.
            if(sourceRowHandle < targetRowHandle) {
                if(isDescending) {
                    if(sourceRowIndex < targetRowIndex) --targetRowIndex;
                    return;
                }
                if(sourceRowIndex > targetRowIndex) ++targetRowIndex;
            }
            else {
                if(isDescending) {
                    if(sourceRowIndex > targetRowIndex) ++targetRowIndex;
                    return;
                }
                if(sourceRowIndex < targetRowIndex) --targetRowIndex;
            }
        }
        /// <summary>
        /// Moves the row by removing it at its source index and inserting it at the computed index.
        /// The IList branch reads the row object before removal so it can reinsert the same
        /// instance.
        /// </summary>
        void DoSourceModification(int sourceRowHandle, int sourceRowIndex, int targetRowIndex) {
            IList? list = DataSource as IList;
            if(list != null) {
                var row = GetRow(sourceRowHandle);
                list.RemoveAt(sourceRowIndex);
                list.Insert(targetRowIndex, row!);
                return;
            }
            DataTable? table = DataSource as DataTable;
            if(table != null) {
                // A DataRow's values are captured before removal and written back before
                // reinsertion, and AcceptChanges then marks the row unchanged instead of modified.
                DataRow row = table.Rows[sourceRowIndex];
                object[] rowValues = row.ItemArray;
                table.Rows.RemoveAt(sourceRowIndex);
                row.ItemArray = rowValues;
                table.Rows.InsertAt(row, targetRowIndex);
                row.AcceptChanges();
            }
        }
        /// <summary>
        /// Takes the direction from the first non-group sort level, or from the group column when
        /// it is the only level. Example: with a group column and two sort levels it reads
        /// SortInfo[1]; with no sort levels it returns false.
        /// </summary>
        bool GetIsDescendingSortMode() {
            if(data.SortInfo.Count == 0) return false;
            if(grid.GroupColumn != null && data.SortInfo.Count == 1) {
                return grid.GroupColumn.SortOrder == DataSortOrder.Descending;
            }
            int offset = grid.GroupColumn != null ? 1 : 0;
            return (data.SortInfo.Count > offset) && data.SortInfo[offset].SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
        }
        /// <summary>
        /// Each value goes through SetCellValue, so it is validated and posted like an edit, and
        /// validation messages are not returned to the caller.
        /// </summary>
        void SetSortColumnValues(Dictionary<string, object?>? sortColumnValues, int sourceHandle) {
            if(sortColumnValues == null) return;
            foreach(string fieldName in sortColumnValues.Keys) {
                SetCellValue(sourceHandle, fieldName, sortColumnValues[fieldName]);
            }
        }
        public void RefreshData() {
            data.RefreshData();
        }
        public void RefreshRow(int rowHandle) {
            data.RefreshRow(rowHandle, null);
        }
        public void BeginUpdate() {
            data.BeginUpdate();
        }
        public void EndUpdate() {
            data.EndUpdate();
        }
        /// <summary>
        /// Exposes the layout locker so that callers can hold it around batched changes; each Lock
        /// needs a matching Unlock.
        /// </summary>
        public void LockLayoutUpdate() {
            updateLayoutLocker.Lock();
        }
        public void UnlockLayoutUpdate() {
            updateLayoutLocker.Unlock();
        }
        public object? GetRow(int rowHandle) {
            // Group rows have no data object, so null is returned for them instead of asking the
            // controller.
            if(IsGroupRow(rowHandle)) return null;
            return data.GetRow(rowHandle);
        }
        public int GetRowHandle(int sourceRowIndex) {
            return data.GetControllerRow(sourceRowIndex);
        }
        public int GetRowLevel(int rowHandle) {
            return data.GetRowLevel(rowHandle);
        }
        public int GetRowHandleByVisibleIndex(int visibleIndex) {
            return data.GetControllerRowHandle(visibleIndex);
        }
        /// <summary>
        /// Returns int.MinValue when the handle has no position in the current visible range, for
        /// example a row inside a collapsed group or filtered out.
        /// </summary>
        public int GetVisibleIndexByRowHandle(int rowHandle) {
            int visibleIndex = data.GetVisibleIndex(rowHandle);
            if(visibleIndex < 0 || visibleIndex >= data.VisibleCount) {
                return int.MinValue;
            }
            return visibleIndex;
        }
        public int GetSourceRowIndex(int rowHandle) {
            return data.GetListSourceRowIndex(rowHandle);
        }
        public object? GetRowBySourceIndex(int sourceRowIndex) {
            return data.GetRowByListSourceIndex(sourceRowIndex);
        }
        public int GetParentRowHandle(int rowHandle) {
            return data.GetParentRowHandle(rowHandle);
        }
        /// <summary>
        /// Handles of zero or above are data rows here and have no children, so 0 is returned
        /// without a lookup.
        /// </summary>
        public int GetChildRowCount(int groupRowHandle) {
            if(groupRowHandle >= 0) {
                return 0;
            }
            return data.GroupInfo.GetChildCount(groupRowHandle);
        }
        /// <summary>
        /// For a data-row handle it returns int.MinValue, the same "not found" value the other
        /// lookups use.
        /// </summary>
        public int GetChildRowHandle(int groupRowHandle, int childIndex) {
            if(groupRowHandle >= 0) {
                return int.MinValue;
            }
            return data.GroupInfo.GetChildRow(groupRowHandle, childIndex);
        }
        public object GetCellValue(int rowHandle, string fieldName) {
            return data.GetRowValue(rowHandle, fieldName);
        }
        public object GetGroupRowValue(int rowHandle) {
            return data.GetGroupRowValue(rowHandle);
        }

        public DataColumnInfo? GetDataColumnInfo(string fieldName) {
            return data.Columns[fieldName];
        }
        public bool IsGroupRow(int rowHandle) {
            return data.IsGroupRowHandle(rowHandle);
        }
        public bool IsGroupCollapsed(int groupRowHandle) {
            return !data.IsRowExpanded(groupRowHandle);
        }
        public void ExpandGroupRow(int rowHandle) {
            data.ExpandRow(rowHandle);
        }
        public void CollapseGroupRow(int rowHandle) {
            data.CollapseRow(rowHandle);
        }
        public void ExpandAllGroups() {
            data.ExpandAll();
        }
        public void CollapseAllGroups() {
            data.CollapseAll();
        }
        /// <summary>
        /// Tests handles 0 up to the controller's visible list-source row count and returns the
        /// first handle whose row satisfies the predicate, or int.MinValue when none do.
        /// </summary>
        public int FindRow(Predicate<object> predicate) {
            for(int i = 0; i < data.VisibleListSourceRowCount; i++) {
                object? row = GetRow(i);
                if(predicate((object)row!)) {
                    return i;
                }
            }
            return int.MinValue;
        }
        public int FindRow(object? row) {
            return data.FindRowByRowValue(row, -1);
        }
        public int FindRowByValue(string fieldName, object value) {
            return data.FindRowByValue(fieldName, value, (OperationCompleted[])null);
        }
        public bool CanGetFieldValue(int rowHandle, string fieldName) {
            // Only checks that the field is a controller column; the row handle does not affect
            // the result.
            return data.Columns[fieldName] != null;
        }
        /// <summary>
        /// Writes one cell and reports validation. validationError is cleared first; a cell-post
        /// exception raised during the write or the end of the edit fills it through
        /// OnPostCellException. A null return means the value was accepted. For the selected row
        /// the edit is ended at once, so the value is posted right away.
        /// </summary>
        public string? SetCellValue(int rowHandle, string fieldName, object? value) {
            validationError = null;
            data.SetRowValue(rowHandle, fieldName, value);
            data.RefreshRow(rowHandle, fieldName);
            if(rowHandle == SelectedRowHandle) {
                data.EndCurrentRowEdit();
            }
            return validationError;
        }
        public void BeginRowEdit(int rowHandle) {
            data.CurrentControllerRow = rowHandle;
            data.BeginCurrentRowEdit();
        }
        public void EndCurrentRowEdit() {
            data.EndCurrentRowEdit();
        }
        /// <summary>
        /// Ends whatever row is current, so the handle argument does not change the result.
        /// </summary>
        public void EndRowEdit(int rowHandle) {
            data.EndCurrentRowEdit();
        }

        /// <summary>
        /// index is a position in grid.GroupSummaries; the grid summary object at that position is
        /// the key into the group's summary values, set when ResetGroupSummaries tagged the items.
        /// </summary>
        public object? GetGroupSummaryValue(int groupRowHandle, int index) {
            return data.GetGroupSummary(groupRowHandle)[grid.GroupSummaries.ElementAt(index)];
        }
        /// <summary>
        /// Builds one DataSummary per grid group summary in grid order. When the controller has no
        /// values for the group, the summaries are still returned, only without values.
        /// </summary>
        public IReadOnlyList<DataSummary> GetGroupSummaries(int groupRowHandle) {
            var summaryValues = data.GetGroupSummary(groupRowHandle);
            DataSummaryCollection summaries = new DataSummaryCollection();
            foreach(IDataGrid.IGroupSummary summary in grid.GroupSummaries) {
                DataSummary newSummary = new DataSummary() {
                    FieldName = summary.FieldName, DisplayFormat = summary.DisplayFormat, Type = summary.Type, IgnoreNullValues = summary.IgnoreNullValues
                };
                if(summaryValues != null)
                    newSummary.SetSummaryValueForce(summaryValues[summary]);
                summaries.Add(newSummary);
            }
            return summaries;
        }
        public object? GetTotalSummaryValue(IDataGrid.ITotalSummary summary) {
            // Returns null when no total summary item is tagged with the given grid summary
            // object.
            return data.TotalSummary.GetSummaryItemByKey(summary)?.SummaryValue;
        }
        /// <summary>
        /// Produces the caption of a group row and outputs the value it is based on. For a data
        /// row, or with no group column, both are null. The raw group value can be replaced by the
        /// column's sort data (for example, for interval grouping). A group format string, when
        /// present, formats it with the current UI culture; otherwise the grid's display text is
        /// used, and the sort data may adjust the final text.
        /// </summary>
        public string? GetGroupDisplayValue(int rowHandle, out object? groupRowValue) {
            if(!IsGroupRow(rowHandle) || grid.GroupColumn == null) { groupRowValue = null; return null; }
            object? newGroupValue = GetGroupRowValue(rowHandle);
            var column = DataColumns[grid.GroupColumn.FieldName];
            var sortData = SortData.GetSortInfo(column);
            groupRowValue = newGroupValue;
            if(sortData != null)
                groupRowValue = sortData.UpdateGroupDisplayValue(newGroupValue);
            string? format = sortData?.GetColumnGroupFormat()?.FormatString;
            string? displayValue;
            if(!string.IsNullOrEmpty(format)) {
                displayValue = FormatStringConverter.GetFormattedValue(format!, groupRowValue, System.Globalization.CultureInfo.CurrentUICulture)?.ToString();
            }
            else {
                displayValue = grid.GetDisplayText(groupRowValue, rowHandle, grid.GroupColumn.FieldName);
            }
            if(sortData != null)
                displayValue = sortData.GetGroupDisplayText(groupRowValue, displayValue);
            return displayValue;
        }
        /// <summary>
        /// Computes an ad hoc summary over a column's values chosen by args, apart from the
        /// configured summary lists; the field is expected to be a controller column.
        /// </summary>
        public object GetSummaryValue(string propertyName, SummaryItemType summaryType, ColumnValuesArguments args, bool ignoreNulls = true) {
            DataColumnInfo? columnInfo = DataColumns[propertyName];
#pragma warning disable CS8604 // Possible null reference argument.
            var values = GetColumnValues(columnInfo, args);
#pragma warning restore CS8604 // Possible null reference argument.
            return GetSummaryValue(summaryType, ignoreNulls, values, columnInfo.Type);
        }
        object GetSummaryValue(SummaryItemType summaryType, bool ignoreNulls, IEnumerable<object?> values, Type columnType) {
            Type elementType = typeof(object);
            // Averages of DateTime or nullable DateTime columns are computed by a dedicated
            // calculator, because the general calculator is called with element type object.
            if((Nullable.GetUnderlyingType(columnType) ?? columnType) == typeof(DateTime) && summaryType == SummaryItemType.Average) {
                AverageDateTimeCalculator calculator = new AverageDateTimeCalculator();
                foreach(var value in values) {
                    if(value is DateTime) {
                        DateTime dateValue = (DateTime)value;
                        calculator.AddValue(dateValue);
                    }
                    if(value != null && value is DateTime?) {
                        calculator.AddValue(((DateTime?)value).Value);
                    }
                }
                return calculator.GetValue();
            }
            // Database nulls are removed before counting or aggregating, so they do not appear as
            // values.
            FilterTreeHelper.RemoveDbNulls(data.DataSource, ref values);
            // Count with nulls included goes through a plain count of the remaining values instead
            // of the summary calculator.
            if(summaryType == SummaryItemType.Count && !ignoreNulls) {
                return GenericEnumerableHelper.ApplyCount(values, elementType);
            }
#pragma warning disable CS8603 // Possible null reference return.
            return SummaryValueExpressiveCalculator.Calculate(summaryType, values, elementType, ignoreNulls, null);
#pragma warning restore CS8603 // Possible null reference return.
        }
        /// <summary>
        /// Everything is computed synchronously and wrapped in completed tasks. Without counts the
        /// values are sorted distinct values; with counts each distinct value carries its number of
        /// occurrences.
        /// </summary>
        public Task<UniqueValues> GetUniqueColumnValuesWithCounts(string propertyName, ColumnValuesArguments args, bool includeCounts, bool allowThrottle) {
            if(!includeCounts)
                return Task.FromResult(UniqueValues.FromValues(GetUniqueColumnValues(DataColumns[propertyName], args, _ => { })));
            return Task.FromResult(UniqueValues.FromCountedValues(GetUniqueColumnValuesWithCounts(propertyName, args)));
        }
        /// <summary>
        /// Asks the sort data whether this column compares by display text, which decides whether
        /// value lists read raw values or text.
        /// </summary>
        bool IsRequiredDisplayText(DataColumnInfo? dataColumnInfo) {
            return SortData.IsRequired(dataColumnInfo);
        }
        internal ReadOnlyCollection<Counted<object?>> GetUniqueColumnValuesWithCounts(string propertyName, ColumnValuesArguments args) {
            DataColumnInfo? columnInfo = DataColumns[propertyName];
            // An unknown field yields an empty collection instead of null.
            if(columnInfo == null)
                return EmptyArray<Counted<object?>>.Instance.ToReadOnlyCollection();
            IEnumerable<object?> values = GetColumnValues(columnInfo, args);
            return GetUniqueValues(values, ValueComparer);
        }
        IEnumerable<object?> GetColumnValues(DataColumnInfo columnInfo, ColumnValuesArguments args) {
            return GetColumnValues(columnInfo, args, IsRequiredDisplayText(columnInfo));
        }
        /// <summary>
        /// Counts occurrences of each distinct value, with equality decided by the controller's
        /// comparer, and counts nulls separately. Example: values 3, null, 3, 1 give counts {3: 2,
        /// 1: 1} plus a null entry with count 1, so the array has three entries, which are then
        /// sorted with the same comparer.
        /// </summary>
        ReadOnlyCollection<Counted<object?>> GetUniqueValues(IEnumerable<object?> values, ValueComparer comparer) {
            FilterTreeHelper.RemoveDbNulls(data.DataSource, ref values);
            Dictionary<object, int> valueCounts = new Dictionary<object, int>(new DXEqualityComparer<object>(
              (x, y) => comparer.Compare(x, y) == 0,
              x => x.GetHashCode()
            ));
            int nullCount = 0;
            foreach(var value in values) {
                if(value is null) {
                    nullCount++;
                    continue;
                }
                if(valueCounts.TryGetValue(value, out int value1))
                    valueCounts[value] = value1 + 1;
                else
                    valueCounts[value] = 1;
            }
            // The array gets an extra slot only when at least one null was seen.
            Counted<object?>[] countedValues = new Counted<object?>[valueCounts.Count + (nullCount > 0 ? 1 : 0)];
            int i = 0;
            if(nullCount > 0) {
                countedValues[0] = new Counted<object?>(null, nullCount); i++;
            }
            foreach(var entry in valueCounts) {
                countedValues[i] = new Counted<object?>(entry.Key, entry.Value);
                i++;
            }
            Array.Sort(countedValues, (x, y) => comparer.Compare(x.Value, y.Value));
            return new ReadOnlyCollection<Counted<object?>>(countedValues);
        }
        /// <summary>
        /// Returns null when MaxCount is 0, when the controller is not ready or when the column is
        /// null; otherwise it returns the values sorted with the controller's comparer, duplicates
        /// included.
        /// </summary>
        object[]? GetUniqueColumnValues(DataColumnInfo columnInfo, ColumnValuesArguments args, OperationCompleted completed) {
            if(args.MaxCount == 0)
                return null;
            if(!IsReady || columnInfo == null)
                return null;
            var values = GetColumnValues(columnInfo, args, IsRequiredDisplayText(columnInfo));
            return SortUtils.SortSameThread<object>((x, y) => ValueComparer.Compare(x, y), values!, true).ToArray();
        }
        /// <summary>
        /// Lazily yields one value per selected row, either raw or as display text. A MaxCount of 0
        /// yields nothing, and only positive values cap the row count. DateTime rounding applies
        /// only to raw values of DateTime or nullable DateTime columns. Each value then passes
        /// through a filter helper that may drop it or adjust it, as when treating null as an empty
        /// string.
        /// </summary>
        IEnumerable<object?> GetColumnValues(DataColumnInfo columnInfo, ColumnValuesArguments args, bool displayText) {
            if(!IsReady)
                yield break;
            if(args.MaxCount == 0)
                yield break;
            if(columnInfo == null)
                yield break;

            bool isDateTimeColumn = !displayText && (columnInfo.Type.Equals(typeof(DateTime)) || columnInfo.Type.Equals(typeof(DateTime?)));

            bool implyNullLikeEmptyString = args.ImplyNullLikeEmptyStringWhenFiltering;
            bool useDateTimeColumnRounding = isDateTimeColumn && args.RoundDateTime;

            IEnumerable<int> rowIndices = GetRowIndices(args.Filter, args.IgnoreAppliedFilter);
            if(args.MaxCount > 0)
                rowIndices = rowIndices.Take(args.MaxCount);

            foreach(var rowIndex in rowIndices) {
                // Values are read by list-source index, which is the kind of index GetRowIndices
                // returns.
                object? value = data.Helper.GetRowValue(rowIndex, columnInfo, null, false);
                if(displayText) {
                    value = data.SortClient.GetDisplayText(rowIndex, columnInfo, value, columnInfo.Name);
                }
                if(FilterTreeHelper.YieldColumnValue(implyNullLikeEmptyString, useDateTimeColumnRounding, ref value)) {
                    yield return value;
                }
            }
        }
        /// <summary>
        /// Selects list-source indices: every row when the applied filter is ignored or the visible
        /// rows cover the whole list, otherwise only the visible rows. An extra filter, when given,
        /// narrows the result further through the controller.
        /// </summary>
        IEnumerable<int> GetRowIndices(CriteriaOperator filter, bool ignoreAppliedFilter) {
            VisibleListSourceRowCollection rows = data.VisibleListSourceRows;
            IEnumerable<int> indices;
            if(ignoreAppliedFilter || rows.IsIdentity) {
                indices = Enumerable.Range(0, data.ListSourceRowCount);
            } else {
                indices = rows.ToEnumerable();
            }
            if(filter.ReferenceEqualsNull())
                return indices;
            return data.FilterRows(filter, indices);
        }

        #region IDataControllerCurrentSupport
        /// <summary>
        /// Selection is pushed to the grid only after it is loaded, and, unless initial selection
        /// is allowed, only once the grid already has a valid selected row.
        /// </summary>
        bool AllowUpdateSelection {
            get {
                if(!grid.IsLoaded) return false;
                if(grid.AllowInitiallySelectedRow) return true;
                return grid.SelectedRowHandle != DataController.InvalidRow;
            }
        }
        void IDataControllerCurrentSupport.OnCurrentControllerRowChanged(CurrentRowEventArgs e) {
            if(!AllowUpdateSelection) return;
            int currentRow = data.CurrentControllerRow;
            // A group row cannot be selected, so selection moves to the group's first child and
            // the controller's current row follows it, keeping both on the same data row.
            if(data.IsGroupRowHandle(currentRow)) {
                grid.SelectedRowHandle = data.GroupInfo.GetChildRow(currentRow, 0);
                data.CurrentControllerRow = grid.SelectedRowHandle;
            }
            else grid.SelectedRowHandle = data.CurrentControllerRow;
        }
        void IDataControllerCurrentSupport.OnCurrentControllerRowObjectChanged(CurrentRowChangedEventArgs e) {
            if(!AllowUpdateSelection) return;
            grid.SelectedItem = e.CurrentRow;
        }
        #endregion
        #region IDataControllerVisualClient members
        /// <summary>
        /// The provider reports a single page that starts at row 0 and spans every visible row.
        /// </summary>
        int IDataControllerVisualClient.TopRowIndex => 0;
        int IDataControllerVisualClient.PageRowCount => VisibleRowCount;
        int IDataControllerVisualClient.VisibleRowCount => -1;
        bool IDataControllerVisualClient.IsInitializing => false;
        void IDataControllerVisualClient.ColumnsRenewed() {
        }
        /// <summary>
        /// On a sync request the filter and both summary lists are taken again from the grid.
        /// </summary>
        void IDataControllerVisualClient.RequestSynchronization() {
            data.FilterCriteria = grid.FilterCriteria;
            ResetGroupSummaries();
            ResetTotalSummaries();
        }
        void IDataControllerVisualClient.RequireSynchronization(IDataSync dataSync) {
        }
        void IDataControllerVisualClient.UpdateColumns() {
            // Returns early while UpdateUnboundColumns holds its locker, so the grid is not told
            // about columns that are still being rebuilt.
            if(updateColumnsLocker)
                return;
            grid.OnDataColumnsChanged();
        }
        /// <summary>
        /// A layout update redraws the rows and pushes total summary values to the grid and to its
        /// native view.
        /// </summary>
        void IDataControllerVisualClient.UpdateLayout() {
            grid.UpdateRows();
            grid.UpdateTotalSummaryValues();
            grid.UpdateTotalSummariesInNative();
        }
        void IDataControllerVisualClient.UpdateRow(int controllerRowHandle) {
            grid.UpdateRow(controllerRowHandle);
        }
        void IDataControllerVisualClient.UpdateRowIndexes(int newTopRowIndex) {
        }
        /// <summary>
        /// The delta is ignored: any open editor is closed and the grid decides whether to update
        /// rows now or schedule a rebuild.
        /// </summary>
        void IDataControllerVisualClient.UpdateRows(int topRowIndexDelta) {
            grid.CloseEditorOnUpdateRows();
            grid.UpdateRowsOrScheduleRebuild();
        }
        void IDataControllerVisualClient.UpdateScrollBar() {
        }
        void IDataControllerVisualClient.UpdateTotalSummary() {
            grid.UpdateTotalSummaryValues();
            grid.UpdateTotalSummariesInNative();
        }
        #endregion
        #region IDataControllerSort
        /// <summary>
        /// Created on first use and reused afterwards; it supplies custom comparison, group values
        /// and display-text rules per column.
        /// </summary>
        protected internal GridColumnSortData SortData {
            get {
                return sortData ?? (sortData = new GridColumnSortData(grid, this.data));
            }
        }
        GridColumnSortData? sortData;
        void IDataControllerSort.BeforeGrouping() {
        }

        /// <summary>
        /// Lets the sort data prepare its state before each sort pass.
        /// </summary>
        void IDataControllerSort.BeforeSorting() {
            SortData.OnStart();
        }

        void IDataControllerSort.AfterGrouping() {
        }

        void IDataControllerSort.AfterSorting() {
        }

        ExpressiveSortInfo.Row? IDataControllerSort.GetCompareRowsMethodInfo() {
            return null;
        }

        string[] IDataControllerSort.GetFindByPropertyNames() {
            return Array.Empty<string>();
        }

        bool IDataControllerSort.RequireDisplayText(DataColumnInfo? column) {
            return SortData.IsRequired(column);
        }

        /// <summary>
        /// The controller passes a list-source index, which is converted to a row handle for the
        /// grid's display text lookup.
        /// </summary>
        string IDataControllerSort.GetDisplayText(int listSourceRow, DataColumnInfo info, object value, string columnName) {
            return grid.GetDisplayText(value, GetRowHandle(listSourceRow), columnName);
        }

        ExpressiveSortInfo.Cell? IDataControllerSort.GetSortCellMethodInfo(DataColumnInfo dataColumnInfo, Type baseExtractorType, ColumnSortOrder order) {
            var sortInfo = SortData.GetSortInfo(dataColumnInfo);
            return sortInfo?.GetCompareSortValuesInfo(baseExtractorType, order);
        }

        ExpressiveSortInfo.Cell? IDataControllerSort.GetSortGroupCellMethodInfo(DataColumnInfo dataColumnInfo, Type baseExtractorType) {
#pragma warning disable CS8604 // Possible null reference argument.
            var sortInfo = SortData.GetSortInfo(dataColumnInfo);
#pragma warning restore CS8604 // Possible null reference argument.
            return sortInfo?.GetCompareGroupValuesInfo(baseExtractorType);
        }

        /// <summary>
        /// Returns null when the column has no sort info or the comparison gives no result;
        /// otherwise equal means a comparison result of 0.
        /// </summary>
        bool? IDataControllerSort.IsEqualGroupValues(int listSourceRow1, int listSourceRow2, object? value1, object? value2, DataColumnInfo sortColumn) {
            GridDataColumnSortInfo? sortInfo = SortData.GetSortInfo(sortColumn);
            if(sortInfo == null) return null;
            int? result = sortInfo.CompareGroupValues(listSourceRow1, listSourceRow2, value1, value2);
            return result != null ? result.Value == 0 : null;
        }

        void IDataControllerSort.SubstituteSortInfo(SubstituteSortInfoEventArgs args) {
        }
        #endregion

        #region IDataControllerData
        /// <summary>
        /// Builds an unbound column entry for every grid column marked unbound with a field name.
        /// When there are none it returns null instead of an empty collection.
        /// </summary>
        UnboundColumnInfoCollection IDataControllerData.GetUnboundColumns() {
            UnboundColumnInfoCollection unboundColumns = new UnboundColumnInfoCollection();
            foreach(IDataGrid.IColumn column in grid.Columns) {
                if(column.IsUnbound && !string.IsNullOrEmpty(column.FieldName))
                    unboundColumns.Add(new UnboundColumnInfo(column.FieldName, (UnboundColumnType)column.UnboundType, false, column.UnboundExpression));
            }
            return unboundColumns.Count > 0 ? unboundColumns : null!;
        }

        object IDataControllerData.GetUnboundData(int listSourceRow1, DataColumnInfo column, object value) {
            // Unbound values come from the grid's custom-data event, keyed by column name and
            // list-source row.
            return grid.RaiseGetCustomUnboundColumnData(column.Name, listSourceRow1, value)!;
        }

        void IDataControllerData.SetUnboundData(int listSourceRow1, DataColumnInfo column, object value) {
            grid.RaiseSetCustomUnboundColumnData(column.Name, listSourceRow1, value);
        }
        #endregion
        #region IDataControllerData2
        bool IDataControllerData2.HasUserFilter => grid.HasUserFilter;
        /// <summary>
        /// Fast property access is disabled on iOS and used on every other platform.
        /// </summary>
        bool IDataControllerData2.CanUseFastProperties => !ON.iOS;
        bool? IDataControllerData2.IsRowFit(int listSourceRow, bool fit) => grid.RaiseCustomRowFilter(listSourceRow, fit);
        /// <summary>
        /// Reports dotted field paths such as "Address.City" that the controller does not yet have
        /// as columns, so it can add them as complex columns; unbound columns are skipped.
        /// </summary>
        ComplexColumnInfoCollection IDataControllerData2.GetComplexColumns() {
            ComplexColumnInfoCollection info = new();
            foreach(IDataGrid.IColumn column in grid.Columns) {
                if(!column.IsUnbound && column.FieldName.Contains('.') && data.Columns[column.FieldName] == null)
                    info.Add(column.FieldName);
            }
            return info;
        }
        PropertyDescriptorCollection IDataControllerData2.PatchPropertyDescriptorCollection(PropertyDescriptorCollection collection) => collection;
        /// <summary>
        /// Replaces predefined-filter references in the filter using the grid's predefined filters,
        /// each attributed with its field name. Without any, the filter is left unchanged.
        /// </summary>
        void IDataControllerData2.SubstituteFilter(SubstituteFilterEventArgs args) {
            PredefinedFilterCollection? predefinedFilters = grid.FilteringContext?.PredefinedFilters!;
            if(predefinedFilters == null || predefinedFilters.Count == 0)
                return;
            args.Filter = PredefinedFiltersSubstituteHelper.Substitute(args.Filter, predefinedFilters.Select(x => Attributed.Attribute<IPredefinedFilter>(x, x.FieldName)).ToList());
        }
        #endregion
        #region IDataControllerValidationSupport members
        IBoundControl? IDataControllerValidationSupport.BoundControl => null;

        void IDataControllerValidationSupport.OnBeginCurrentRowEdit() {
        }

        void IDataControllerValidationSupport.OnControllerItemChanged(ListChangedEventArgs e) {
        }

        void IDataControllerValidationSupport.OnCurrentRowUpdated(ControllerRowEventArgs e) {
        }

        void IDataControllerValidationSupport.OnEndNewItemRow() {
        }

        /// <summary>
        /// Stores the message for SetCellValue to return and also raises it on the grid.
        /// </summary>
        void IDataControllerValidationSupport.OnPostCellException(ControllerRowCellExceptionEventArgs e) {
            validationError = e.Exception!.Message;
            grid.RaiseValidationError(e.Exception.Message);
        }

        void IDataControllerValidationSupport.OnPostRowException(ControllerRowExceptionEventArgs e) {
        }

        void IDataControllerValidationSupport.OnStartNewItemRow() {
        }

        void IDataControllerValidationSupport.OnValidatingCurrentRow(ValidateControllerRowEventArgs e) {
        }
        #endregion

        /// <summary>
        /// Controller subclass that makes the base class's visible-row collection and row filtering
        /// reachable from GetRowIndices.
        /// </summary>
        internal class DXDataController : GridDataController {
            internal new VisibleListSourceRowCollection VisibleListSourceRows {
                get { return base.VisibleListSourceRows; }
            }
            internal new IEnumerable<int> FilterRows(CriteriaOperator filter, IEnumerable<int> rowsToFit) {
                return base.FilterRows(filter, rowsToFit);
            }
        }
    }
}
