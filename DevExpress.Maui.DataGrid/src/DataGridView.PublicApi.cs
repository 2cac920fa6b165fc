/*
 * Exposes the grid's public API and keeps the grid, its child collections, the data provider
 * `data` and the native view wrapper in step. The constructor hooks the column, swipe-item and
 * summary collections so that added items get this grid as parent and binding context, and so that
 * collection changes refresh columns, rows or summaries. Most query and editing methods pass
 * straight to `data` and convert between row handles, source indices and visible indices; the
 * auto-filter row handle is answered locally. Data is loaded only after `Initialize`, which runs
 * when the grid gets a parent, because `OnItemsSourceChanged` returns early until `IsInitialized`
 * is set. `BeginUpdate` and `EndUpdate` bracket the native view and the data provider in nested
 * order, and the end of an update notifies the filtering context.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Linq;
using Microsoft.Maui.Graphics;
using Font = Microsoft.Maui.Font;
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections;
using Microsoft.Maui.Dispatching;
using System.Collections.Specialized;
using Microsoft.Maui.Handlers;
using DevExpress.Maui.DataGrid.Internal;
using System.Linq.Expressions;
using System.Dynamic;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Maui.DataGrid {
    public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
        /// <summary>
        /// Starts at int.MinValue, a value no list position can take.
        /// </summary>
        int selectedRowSourceIndex = int.MinValue;

        /// <summary>
        /// Replacing the manager disposes the old one. Assigning the same instance returns early,
        /// so a manager still in use is not disposed. The constructor creates one manager and
        /// `Initialize` replaces it, which disposes the first.
        /// </summary>
        SortingColumnManager SortingColumnManager {
            get { return sortingColumnManager; }
            set {
                if(sortingColumnManager == value) return;
                if(sortingColumnManager != null)
                    sortingColumnManager.Dispose();
                sortingColumnManager = value;
            }
        }
        Locker validationErrorLocker = new Locker();
        /// <summary>
        /// Null until `SetGridView` supplies a native view, so calls made through `GridView?.`
        /// before that do nothing.
        /// </summary>
        internal GridViewWrapper GridView { get; private set; }
        IFilteringUIContentContainerController FilteringUIContainerController { get; set; }
        #region ctors
        /// <summary>
        /// The order matters: collections and their handlers exist before appearance and data
        /// objects, and the data provider is created before sorting and filtering, which both read
        /// it.
        /// </summary>
        public DataGridView() : base() {
            // The helper gets getters rather than values, so it reads ItemsSource, templates and
            // `data` when it runs. `data` is still null at this point and is assigned a few lines
            // below.
            crudHelper = new CrudHelper(() => ItemsSource, GetRowItem, RaiseCreateDetailFormViewModel, () => data, RaiseDetailFormShowing, () => DetailEditFormTemplate, () => DetailFormTemplate, () => DetailNewItemFormTemplate, () => Navigation, () => this, (rowHandle) => GetUnboundDataForRow(rowHandle));
            Columns = new GridColumnCollection();
            VisibleColumns = new List<GridColumn>();
            Commands = new DataGridViewCommands(this);
            Columns.ItemsAdding += OnColumnsAdding;
            Columns.ItemsRemoving += OnColumnsRemoving;
            // Subscribed with a lambda, so this handler cannot be unsubscribed later.
            Columns.CollectionChanged += (s, e) => OnColumnsCollectionChanged();
            Columns.ColumnPropertyChanged += OnColumnPropertyChanged;
            StartSwipeItems = new SwipeItemCollection();
            EndSwipeItems = new SwipeItemCollection();
            StartSwipeItems.ItemsAdding += OnStartSwipeItemsAdding;
            StartSwipeItems.ItemsRemoving += OnSwipeItemsRemoving;
            StartSwipeItems.CollectionChanged += OnSwipeItemsCollectionChanged;
            EndSwipeItems.ItemsAdding += OnEndSwipeItemsAdding;
            EndSwipeItems.ItemsRemoving += OnSwipeItemsRemoving;
            EndSwipeItems.CollectionChanged += OnSwipeItemsCollectionChanged;
            TotalSummaries = new SummaryCollection();
            GroupSummaries = new SummaryCollection();
            TotalSummaries.ItemsAdding += OnTotalSummaryItemsAdding;
            TotalSummaries.ItemsRemoving += OnTotalSummaryItemsRemoving;
            TotalSummaries.CollectionChanged += OnTotalSummariesCollectionChanged;
            GroupSummaries.ItemsAdding += OnGroupSummaryItemsAdding;
            GroupSummaries.ItemsRemoving += OnGroupSummaryItemsRemoving;
            GroupSummaries.CollectionChanged += OnGroupSummariesCollectionChanged;
            ActualAppearance = new DataGridViewActualAppearance(this);
            // Each grid gets its own appearance objects here, set through SetValue, rather than
            // relying on property defaults.
            SetValue(SwipeItemAppearanceProperty, new SwipeItemAppearance());
            SetValue(ColumnHeaderAppearanceProperty, new ColumnHeaderAppearance());
            SetValue(GroupRowAppearanceProperty, new GroupRowAppearance());
            SetValue(TotalSummaryAppearanceProperty, new TotalSummaryAppearance());
            SetValue(CellAppearanceProperty, new CellAppearance());
            UpdateSelectionStrategy();
            // Created after the selection strategy and before the sorting manager, which takes
            // `data` as an argument.
            data = new DataGridDataProvider(this);
            ((IDataGridDataProvider)data).VisibleRowCountChanged += OnVisibleRowCountChanged;
            
            // Copies the current AutoExpandAllGroups value into the new provider, because the
            // provider did not exist when the property got its value.
            data.AutoExpandAllGroups = AutoExpandAllGroups;
            // IsInitialized is still false here; `Initialize` builds a new manager with true once
            // the grid has a parent.
            SortingColumnManager = SortingColumnManager.Create(Columns, data, SortMode, IsInitialized);
            InitFiltering();
        }
        /// <summary>
        /// Raised by the data provider. The public VisibleRowCount is refreshed first, then the
        /// native rows are redrawn.
        /// </summary>
        private void OnVisibleRowCountChanged(object? sender, EventArgs args) {
            UpdateVisibleRowCount();
            UpdateRows();
        }
        void UpdateVisibleRowCount() {
            VisibleRowCount = data.VisibleRowCount;
        }
        #endregion
        /// <summary>
        /// Passing null drops the wrapper, which turns later native-view calls into no-ops.
        /// </summary>
        internal void SetGridView(IGridView gridView) {
            GridView = gridView != null ? new GridViewWrapper(this, gridView) : null;
        }
        #region public API
        public GridColumnCollection Columns { get; }
        public IReadOnlyList<GridColumn> VisibleColumns { get; private set; }
        public SummaryCollection TotalSummaries { get; }
        public SummaryCollection GroupSummaries { get; }
        public DataGridViewCommands Commands { get; }
        public SwipeItemCollection StartSwipeItems { get; }
        public SwipeItemCollection EndSwipeItems { get; }
        /// <summary>
        /// Start items come first, followed by end items.
        /// </summary>
        internal IEnumerable<GridSwipeItem> SwipeItems => StartSwipeItems?.Concat(EndSwipeItems);
        public bool IsInitialized { get; private set; }
        public bool IsGrouped => data.IsGrouped;
        public int GroupCount => data.GroupRowCount;
        public DataGridViewActualAppearance ActualAppearance { get; }
        /// <summary>
        /// Created on first access, so any caller (binding-context changes, refreshes, updates) can
        /// be the one that builds it.
        /// </summary>
        public FilteringUIContext FilteringContext {
            get {
                if(filteringContext == null)
                    filteringContext = new FilteringUIContext(CreateFilteringUIContextClient(), this);
                return filteringContext;
            }
        }
        #endregion

        #region public datagrid methods
        /// <summary>
        /// These lookups pass straight to the data provider and do not touch the native view.
        /// </summary>
        public object? GetRowItem(int rowHandle) {
            return data.GetRow(rowHandle);
        }
        public object? GetRowItemBySourceIndex(int sourceIndex) {
            return data.GetRowBySourceIndex(sourceIndex);
        }
        public int GetRowHandle(int sourceIndex) {
            return data.GetRowHandle(sourceIndex);
        }
        public int GetRowSourceIndex(int rowHandle) {
            return data.GetSourceRowIndex(rowHandle);
        }
        /// <summary>
        /// When the auto-filter row is shown, its handle is also its visible index, so the value is
        /// returned unchanged. When the row is hidden, the same number goes to the data provider
        /// like any other index.
        /// </summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex) {
            if(ShowAutoFilterRow && visibleIndex == AutoFilterRowHandle) {
                return AutoFilterRowHandle;
            }
            return data.GetRowHandleByVisibleIndex(visibleIndex);
        }
        /// <summary>
        /// Mirrors GetRowHandleByVisibleIndex: the auto-filter handle maps to itself only while
        /// ShowAutoFilterRow is true.
        /// </summary>
        public int GetRowVisibleIndex(int rowHandle) {
            if(ShowAutoFilterRow && rowHandle == AutoFilterRowHandle) {
                return AutoFilterRowHandle;
            }
            return data.GetVisibleIndexByRowHandle(rowHandle);
        }
        public int GetParentRowHandle(int rowHandle) {
            return data.GetParentRowHandle(rowHandle);
        }

        public int FindRowHandle(string fieldName, object value) {
            return data.FindRowByValue(fieldName, value);
        }
        public int FindRowHandle(object item) {
            return data.FindRow(item);
        }
        public int FindRowHandle(Predicate<object> predicate) {
            return data.FindRow(predicate);
        }
        public bool IsGroupRow(int rowHandle) {
            return data.IsGroupRow(rowHandle);
        }
        public bool IsGroupCollapsed(int groupRowHandle) {
            return data.IsGroupCollapsed(groupRowHandle);
        }
        public int GetChildRowCount(int groupRowHandle) {
            return data.GetChildRowCount(groupRowHandle);
        }
        public int GetChildRowHandle(int groupRowHandle, int childIndex) {
            return data.GetChildRowHandle(groupRowHandle, childIndex);
        }
        public object? GetGroupValue(int groupRowHandle) {
            return data.GetGroupRowValue(groupRowHandle);
        }
        /// <summary>
        /// With events on, a Expanding handler that returns false cancels the call, and the focused
        /// row index is not updated either. Without events, the row expands directly. The focused
        /// index is refreshed because expanding shifts the visible positions of later rows.
        /// </summary>
        public void ExpandGroupRow(int rowHandle, bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupExpanding(rowHandle))
                    return;
                data.ExpandGroupRow(rowHandle);
                RaiseGroupExpanded(rowHandle);
            }
            else
                data.ExpandGroupRow(rowHandle);
            UpdateFocusedRowIndex();
        }
        public void CollapseGroupRow(int rowHandle, bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupCollapsing(rowHandle))
                    return;
                data.CollapseGroupRow(rowHandle);
                RaiseGroupCollapsed(rowHandle);
            }
            else
                data.CollapseGroupRow(rowHandle);
            UpdateFocusedRowIndex();
        }
        /// <summary>
        /// InvalidRowHandle is passed to the event handlers to stand for every group at once.
        /// </summary>
        public void ExpandAllGroups(bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupExpanding(InvalidRowHandle))
                    return;
                data.ExpandAllGroups();
                RaiseGroupExpanded(InvalidRowHandle);
            }
            else
                data.ExpandAllGroups();
            UpdateFocusedRowIndex();
        }
        /// <summary>
        /// Same flow as ExpandAllGroups. A cancelled Collapsing event leaves the groups and the
        /// focused row index unchanged.
        /// </summary>
        public void CollapseAllGroups(bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupCollapsing(InvalidRowHandle))
                    return;
                data.CollapseAllGroups();
                RaiseGroupCollapsed(InvalidRowHandle);
            }
            else
                data.CollapseAllGroups();
            UpdateFocusedRowIndex();
        }
        public void OpenEditor(int rowHandle, string fieldName) {
            OpenEditorCore(rowHandle, fieldName);
        }
        public bool CloseEditor(bool applyChanges = true) {
            return CloseEditorCore(applyChanges);
        }
        public void DeleteRow(int rowHandle) {
            data.DeleteRow(rowHandle);
        }
        /// <summary>
        /// Returns silently for the same handle, a move already in progress, a group row at either
        /// end, a drop refused by CanDropRowCore, a row not visible (-1), or no native view.
        /// areRowsMoving is set before the native animation and cleared in its callback, so a
        /// second call during the animation is ignored. The data move runs inside the callback,
        /// within a native Begin/EndUpdate, and `completion` runs only after it.
        /// </summary>
        public void MoveRow(int fromRowHandle, int toRowHandle, Action? completion = null) {
            if(fromRowHandle == toRowHandle || areRowsMoving || IsGroupRow(fromRowHandle) || IsGroupRow(toRowHandle) || !CanDropRowCore(fromRowHandle, toRowHandle)) return;
            // Visible indices are captured before the move, and the callback uses these values.
            int fromVisibleIndex = GetRowVisibleIndex(fromRowHandle), toVisibleIndex = GetRowVisibleIndex(toRowHandle);
            if(fromVisibleIndex == -1 || toVisibleIndex == -1 || GridView == null) return;
            areRowsMoving = true;
            GridView.MoveRow(fromVisibleIndex, toVisibleIndex, () => { 
                GridView.BeginUpdate();
                MoveRowCore(fromVisibleIndex, toVisibleIndex);
                areRowsMoving = false;
                GridView.EndUpdate();
                completion?.Invoke();
            });
        }
        public object? GetCellValue(int rowHandle, GridColumn column) {
            return GetCellValue(rowHandle, column.FieldName);
        }
        /// <summary>
        /// For the auto-filter handle the value comes from the visible column with that field name,
        /// not from data. It is the column's AutoFilterValue when auto filtering is allowed, and
        /// null when it is not or when no visible column has that field name. This branch does not
        /// check ShowAutoFilterRow.
        /// </summary>
        public object? GetCellValue(int rowHandle, string fieldName) {
            if(rowHandle == AutoFilterRowHandle) {
                var column = VisibleColumns.FirstOrDefault(it => it.FieldName == fieldName);
                if(column?.AllowAutoFilter == true) return column.AutoFilterValue;
                else return null;
            }
            return data.GetCellValue(rowHandle, fieldName);
        }
        public void SetCellValue(int rowHandle, GridColumn column, object value) {
            SetCellValue(rowHandle, column.FieldName, value);
        }
        public void SetCellValue(int rowHandle, string fieldName, object value) {
            SetCellValueCore(rowHandle, fieldName, value);
        }
        /// <summary>
        /// The public SetCellValue overloads discard the string this returns.
        /// </summary>
        string? SetCellValueCore(int rowHandle, string fieldName, object value) {
            return data.SetCellValue(rowHandle, fieldName, value);
        }
        /// <summary>
        /// The summary's position in GroupSummaries selects the value. An item not in the
        /// collection gives IndexOf -1, which is passed on unchanged.
        /// </summary>
        public object GetGroupSummaryValue(int groupRowHandle, GridColumnSummary summaryItem) {
            int summaryIndex = GroupSummaries.IndexOf(summaryItem);
            return data.GetGroupSummaryValue(groupRowHandle, summaryIndex);
        }
        /// <summary>
        /// Total summaries are read from the item itself rather than from the data provider.
        /// </summary>
        public object GetTotalSummaryValue(GridColumnSummary summaryItem) {
            return summaryItem.SummaryValue;
        }
        public string? GetCellDisplayText(int rowHandle, string fieldName) {
            return GetCellDisplayText(rowHandle, Columns[fieldName]);
        }
        /// <summary>
        /// A null column, for example from an unknown field name in the overload above, yields an
        /// empty string rather than null.
        /// </summary>
        public string? GetCellDisplayText(int rowHandle, GridColumn column) {
            if(column == null) return string.Empty;
            object value = GetCellValue(rowHandle, column.FieldName);
            return GetCellDisplayText(value, rowHandle, column);
        }
        internal string? GetCellDisplayText(object? value, int rowHandle, string fieldName) {
            return GetCellDisplayText(value, rowHandle, Columns[fieldName]);
        }
        /// <summary>
        /// The editor helper formats the value first, and then the CustomCellDisplayText event may
        /// replace the text.
        /// </summary>
        internal string? GetCellDisplayText(object? value, int rowHandle, GridColumn column) {
            if(column == null) return string.Empty;
            var text = EditorDisplayTextHelper.GetDisplayText(column, value);
            return RaiseCustomCellDisplayText(column, rowHandle, value, text);
        }
        public string? GetGroupDisplayText(int groupRowHandle) {
            object? coercedGroupValue;
            return GetGroupDisplayText(groupRowHandle, out coercedGroupValue);
        }
        /// <summary>
        /// Returns null text and a null coerced value when there is no group column or the handle
        /// is not a group row. Otherwise the coerced value is handed both to the custom-text event
        /// and back to the caller.
        /// </summary>
        internal string? GetGroupDisplayText(int groupRowHandle, out object? coercedGroupValue) {
            if(GroupColumn is null || !IsGroupRow(groupRowHandle)) {
                coercedGroupValue = null;
                return null;
            }
            var text = data.GetGroupDisplayValue(groupRowHandle, out coercedGroupValue);
            text = RaiseCustomGroupDisplayText(GroupColumn, groupRowHandle, coercedGroupValue, text);
            return text;
        }
        internal string? GetGroupSummariesDisplayText(int groupRowHandle) {
            IReadOnlyList<DataSummary> summaryList = data.GetGroupSummaries(groupRowHandle);
            return GetGroupSummariesDisplayText(groupRowHandle, summaryList);
        }
        /// <summary>
        /// Summaries with a null value and results that are empty are skipped, and "; " goes only
        /// between kept parts. Example: results "A", an empty string and "B" give "A; B". An empty
        /// list gives "".
        /// </summary>
        internal string? GetGroupSummariesDisplayText(int groupRowHandle, IReadOnlyList<DataSummary> summaries) {
            StringBuilder sb = new StringBuilder();
            for(int index = 0; index < summaries.Count; index++) {
                DataSummary summary = summaries[index];
                object? value = summary.GetSummaryValue();
                if(value is not null) {
                    string displayFormat = GetDisplayFormatByFieldName(summary.FieldName);
                    string caption = GetCaptionByFieldName(summary.FieldName);
                    string result = DisplayTextHelper.Instance.GetGroupSummaryString(displayFormat, summary.DisplayFormat, summary.FieldName, summary.Type, value, caption);
                    if(!string.IsNullOrEmpty(result)) {
                        if(sb.Length != 0)
                            sb.Append("; ");
                        sb.Append(result);
                    }
                }
            }
            return sb.ToString();
        }
        internal string? GetTotalSummaryDisplayText(string fieldName) {
            return GetTotalSummaryDisplayText(Columns[fieldName]);
        }
        /// <summary>
        /// Entries are joined with line breaks and no trailing break. Example: three entries give
        /// two line breaks, and an empty collection gives "".
        /// </summary>
        internal string? GetTotalSummaryDisplayText(GridColumn column) {
            StringBuilder sb = new StringBuilder();
            var summariesCollection = GetTotalSummariesCollection(column);
            for(int i = 0, count = summariesCollection.Count; i < count; i++) {
                sb.Append(summariesCollection[i]);
                if(i < count - 1) {
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Sets the property directly on every column, so the CanGroupByColumn check is not
        /// involved.
        /// </summary>
        public void ClearGrouping() {
            foreach(var column in Columns) {
                column.SetValue(GridColumn.IsGroupedProperty, false);
            }
        }
        /// <summary>
        /// Only SortOrder is reset; each column's SortIndex is left as it was.
        /// </summary>
        public void ClearSorting() {
            foreach(var column in Columns) {
                column.SortOrder = DataSortOrder.None;
            }
        }
        /// <summary>
        /// A null column, such as an unknown field name from the string overload, is ignored.
        /// Grouping is refused when the column is the only visible one.
        /// </summary>
        public void GroupBy(GridColumn column) {
            if(column != null && CanGroupByColumn(column))
                column.SetValue(GridColumn.IsGroupedProperty, true);
        }
        public void GroupBy(string fieldName) {
            GroupBy(Columns[fieldName]);
        }
        /// <summary>
        /// Order is set before index. A null column is ignored.
        /// </summary>
        public void SortBy(GridColumn column, DataSortOrder sortOrder = DataSortOrder.Ascending, int sortIndex = 0) {
            if(column == null) return;
            column.SortOrder = sortOrder;
            column.SortIndex = sortIndex;
        }
        public void SortBy(string fieldName, DataSortOrder sortOrder = DataSortOrder.Ascending, int sortIndex = 0) {
            SortBy(Columns[fieldName], sortOrder, sortIndex);
        }
        /// <summary>
        /// False only when the column is the sole visible column; every other case is allowed.
        /// </summary>
        bool CanGroupByColumn(GridColumn groupingColumn) {
            if(VisibleColumns.Count == 1 && VisibleColumns[0] == groupingColumn) 
                return false;
            return true;
        }
        /// <summary>
        /// Splits the current filter into one criterion per column, overwrites the entries for
        /// columns named in the new criteria, and joins the result with And. Example: existing [A]
        /// &gt; 1 and [B] = 2, merged with [B] = 5, gives [A] &gt; 1 And [B] = 5. Columns not
        /// mentioned in the new criteria keep their filter.
        /// </summary>
        public void MergeColumnFilters(DevExpress.Data.Filtering.CriteriaOperator filterCriteria) {
            var resultCriteria = CriteriaColumnAffinityResolver.SplitByColumnsWithOptionalLegacyFallback(FilterExpression);
            foreach(var pair in CriteriaColumnAffinityResolver.SplitByColumnsWithOptionalLegacyFallback(filterCriteria)) {
                resultCriteria[pair.Key] = pair.Value;
            }
            FilterExpression = DevExpress.Data.Filtering.CriteriaOperator.And(resultCriteria.Values);
        }
        public void MergeColumnFilters(string filterString) {
            MergeColumnFilters(DevExpress.Data.Filtering.CriteriaOperator.TryParse(filterString));
        }
        public void ClearFilter() {
            Filter.ClearFilter();
        }
        /// <summary>
        /// Splits the filter by column, drops the entry keyed by this field name, and rebuilds the
        /// rest with And. The key is a new OperandProperty, so removal relies on it matching the
        /// resolver's key for that field.
        /// </summary>
        public void ClearColumnFilter(string fieldName) {
            var resultCriteria = CriteriaColumnAffinityResolver.SplitByColumnsWithOptionalLegacyFallback(FilterExpression);
            resultCriteria.Remove(new DevExpress.Data.Filtering.OperandProperty(fieldName));
            FilterExpression = DevExpress.Data.Filtering.CriteriaOperator.And(resultCriteria.Values);
        }
        public void ClearColumnFilter(GridColumn column) {
            ClearColumnFilter(column.FieldName);
        }
        public void ClearColumnAutoFilter(string fieldName) {
            ClearColumnAutoFilter(Columns[fieldName]);
        }
        /// <summary>
        /// An open editor on this column's auto-filter cell is closed without applying its changes
        /// before the value is cleared.
        /// </summary>
        public void ClearColumnAutoFilter(GridColumn column) {
            if(column is null) return;
            if(EditRowHandle == AutoFilterRowHandle && EditColumn == column) {
                CloseEditor(false);
            }
            column.AutoFilterValue = null;
        }

        /// <summary>
        /// The row handle is converted to a visible index because the native view scrolls by
        /// position.
        /// </summary>
        public void ScrollToRow(int rowHandle) {
            GridView?.ScrollToRow(GetRowVisibleIndex(rowHandle));
        }
        public void ScrollToColumn(int columnIndex) {
            GridView?.ScrollToColumn(columnIndex);
        }
        public void ScrollToColumn(GridColumn gridColumn) {
            ScrollToColumn(GetVisibleColumnIndex(gridColumn));
        }
        bool IsColumnVisibleInHeaders(GridColumn column) {
            return !column.IsGrouped || ShowGroupedColumns;
        }
        #endregion
        #region public dataProvider methods
        /// <summary>
        /// The filtering context is told after the reload so the filtering UI sees the new data.
        /// </summary>
        public void RefreshData() {
            data.RefreshData();
            FilteringContext.NotifyEndDataUpdate();
        }
        public void RefreshRow(int rowHandle) {
            data.RefreshRow(rowHandle);
        }
        /// <summary>
        /// The native view is locked before the data provider, and EndUpdate releases them in
        /// reverse order, so the brackets nest.
        /// </summary>
        public void BeginUpdate() {
            GridView?.BeginUpdate();
            data.BeginUpdate();
        }
        public void EndUpdate() {
            data.EndUpdate();
            GridView?.EndUpdate();
            FilteringContext.NotifyEndDataUpdate();
        }
        #endregion
        #region Filtering UI
        /// <summary>
        /// Does nothing without a FilteringUITemplate. The container controller is created on first
        /// use and reused after that.
        /// </summary>
        public void ShowFilteringUIForm() {
            if(FilteringUITemplate == null)
                return;
            if(FilteringUIContainerController == null)
                FilteringUIContainerController = DynamicServices.ContainerService.CreateController(this);
            FilteringUIContainerController.Show();
        }
        #endregion
        #region init
        /// <summary>
        /// Runs once. The flag is set first because OnItemsSourceChanged returns early while it is
        /// false. Data is then loaded before the initial selection and visible columns are
        /// computed. Last, the sorting manager is rebuilt with IsInitialized true, and the setter
        /// disposes the one from the constructor.
        /// </summary>
        public void Initialize() {
            if(IsInitialized)
                return;
            IsInitialized = true;
            OnItemsSourceChanged();
            SetInitialSelection();
            UpdateVisibleColumns();
            SortingColumnManager = SortingColumnManager.Create(Columns, data, SortMode, IsInitialized);
        }
        /// <summary>
        /// Attaching to a parent triggers initialization. Clearing the parent does not undo it.
        /// </summary>
        protected override void OnParentSet() {
            if(Parent != null)
                Initialize();
            base.OnParentSet();
        }
        /// <summary>
        /// Passes the new binding context to the filtering context and to every column, swipe item,
        /// summary and the advanced column layout, so bindings declared on them resolve against the
        /// grid's context.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            FilteringContext.DataControlContext = this.BindingContext;
            Columns?.ForEach(x => x.BindingContext = this.BindingContext, false);
            StartSwipeItems?.ForEach(x => x.BindingContext = this.BindingContext, false);
            EndSwipeItems?.ForEach(x => x.BindingContext = this.BindingContext, false);
            TotalSummaries?.ForEach(x => x.BindingContext = this.BindingContext, false);
            GroupSummaries?.ForEach(x => x.BindingContext = this.BindingContext, false);
            if(this.AdvancedColumnLayout != null)
                this.AdvancedColumnLayout.BindingContext = this.BindingContext;
        }
        /// <summary>
        /// Size limits go to the native view. A background change is treated like an appearance
        /// change.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if(propertyName == nameof(MaximumWidthRequest)) {
                GridView?.UpdateMaximumWidth();
            }
            else if(propertyName == nameof(MaximumHeightRequest)) {
                GridView?.UpdateMaximumHeight();
            }
            else if(propertyName == nameof(BackgroundColor)) {
                OnAppearancePropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Returns null when the handle has no item, so callers get no RowData for such handles.
        /// </summary>
        internal RowData? GetRowData(int rowHandle) {
            object? rowItem = GetRowItem(rowHandle);
            if(rowItem is null) return null;
            return new RowData() { Item = rowItem, RowHandle = rowHandle };
        }
        internal void UpdateHeaders() {
            GridView?.UpdateHeaders();
        }
        internal void UpdateRows() {
            GridView?.UpdateRows();
        }
        ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
        internal void UpdateRow(int rowHandle) {
            GridView?.UpdateRow(GetRowVisibleIndex(rowHandle));
        }
        internal void UpdateExtentSize(double width, double height) {
            ExtentWidth = width;
            ExtentHeight = height;
        }
        /// <summary>
        /// The focused row index is re-synced after the redraw because row positions may have
        /// changed.
        /// </summary>
        void UpdateRowsInNative() {
            this.GridView?.UpdateRows();
            UpdateFocusedRowIndex();
        }

        /// <summary>
        /// An open editor on the auto-filter row is kept open through data changes. Any other
        /// editor is closed without applying its value.
        /// </summary>
        internal void OnDataControllerCloseEditing() {
            if(IsEditing) {
                if(currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle)
                    return;
            }
            CloseEditor(false);
        }
        /// <summary>
        /// The editor stays open when the edited row handle still holds the same item object
        /// (reference comparison). Otherwise closing goes through OnDataControllerCloseEditing,
        /// which spares the auto-filter row.
        /// </summary>
        internal void CloseEditorOnUpdateRows() {
            if(currentEditRowViewModel == null || currentEditRowViewModel.Item == GetRowItem(currentEditRowViewModel.RowHandle))
                return;
            OnDataControllerCloseEditing();
        }
        #region properties
        void OnItemsSourceChanged() {
            if(!IsInitialized)
                return;
            BeginUpdate();
            data.SetDataSource(ItemsSource, AllowLiveDataShaping);
            UpdateVisibleRowCount();
            selectionStrategy.ResetSelection();
            ResetAutoGeneratedColumns();
            TryAutoGenerateColumns();
            SortingColumnManager.SetColumnsCollection(Columns, IsInitialized);
            EndUpdate();
            FilteringContext.NotifyItemsSourceChanged();
        }
        /// <summary>
        /// Live data shaping is passed to SetDataSource, so changing it reloads the whole source.
        /// </summary>
        void OnAllowLiveDataShapingChanged() {
            OnItemsSourceChanged();
        }
        /// <summary>
        /// New columns take this grid as parent, its binding context and its read-only state.
        /// </summary>
        void OnColumnsAdding(object? sender, DXObservableCollectionChangedEventArgs<GridColumn> e) {
            foreach(var column in e.Items) {
                column.Parent = this;
                column.BindingContext = this.BindingContext;
                column.IsParentReadOnly = this.IsReadOnly;
            }
        }
        void OnColumnsRemoving(object? sender, DXObservableCollectionChangedEventArgs<GridColumn> e) {
            foreach(var column in e.Items) {
                column.Parent = null; 
            }
        }
        /// <summary>
        /// While the lock is set, all three updates are skipped.
        /// </summary>
        void OnColumnsCollectionChanged() {
            if(lockOnColumnsCollectionChanged)
                return;
            UpdateVisibleColumns();
            data.UpdateUnboundColumns();
            FilteringContext.NotifyDataColumnsPopulated();
        }
        /// <summary>
        /// Location is set from the collection an item is added to. An item moved to EndSwipeItems
        /// takes End when it is added there.
        /// </summary>
        void OnStartSwipeItemsAdding(object? sender, DXObservableCollectionChangedEventArgs<GridSwipeItem> e) {
            foreach(var item in e.Items) {
                item.Parent = this;
                item.BindingContext = this.BindingContext;
                item.Location = SwipeButtonLocation.Start;
            }
        }
        void OnEndSwipeItemsAdding(object? sender, DXObservableCollectionChangedEventArgs<GridSwipeItem> e) {
            foreach(var item in e.Items) {
                item.Parent = this;
                item.BindingContext = this.BindingContext;
                item.Location = SwipeButtonLocation.End;
            }
        }
        void OnSwipeItemsRemoving(object? sender, DXObservableCollectionChangedEventArgs<GridSwipeItem> e) {
            foreach(var item in e.Items) {
                item.Parent = null;
            }
        }
        /// <summary>
        /// Any change to either swipe collection rebuilds the native row settings.
        /// </summary>
        void OnSwipeItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
            GridView?.UpdateRowSettings();
        }
        /// <summary>
        /// Null when there is no sorting manager or no group column.
        /// </summary>
        internal GridColumn? GroupColumn => SortingColumnManager?.GroupColumn;
        
        #endregion
        bool HasUnboundColumns =>
            Columns.Any(x => x.IsUnbound);
    }
}
