/*
 * Builds the data that exports the grid's cells, column headers, total summaries, group rows and
 * group summaries. Each part gets default content and a layered appearance; if a matching public
 * event has a subscriber, the handler can replace both through a reused argument object. The rest
 * of the class exposes typed wrappers over bindable properties and declares the per-instance state
 * fields the grid's other members work on. The five Get*PrintData methods are internal entry
 * points, and each returns a new CellPrintData that also carries the view's current MAUI context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Data;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
namespace DevExpress.Maui.DataGrid {
    [ContentProperty("Columns")]
    public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
        #region Export
        /// <summary>
        /// One argument object per export event, kept per grid instance; the lazy properties below
        /// create each one on first use, and later calls refill the same instance through Set
        /// instead of allocating a new one.
        /// </summary>
        CustomCellExportEventArgs customCellExportEventArgs;
        CustomHeaderExportEventArgs customHeaderExportEventArgs;
        CustomGroupRowExportEventArgs customGroupRowExportEventArgs;
        CustomTotalSummaryExportEventArgs customTotalSummaryExportEventArgs;
        CustomGroupSummaryExportEventArgs customGroupSummaryExportEventArgs;
        /// <summary>
        /// Handlers for these events are optional: when one is null, its print-data method returns
        /// the computed defaults and never builds the argument object.
        /// </summary>
        public event EventHandler<CustomCellExportEventArgs> CustomCellExport;
        public event EventHandler<CustomHeaderExportEventArgs> CustomColumnHeaderExport;
        public event EventHandler<CustomGroupRowExportEventArgs> CustomGroupRowExport;
        public event EventHandler<CustomTotalSummaryExportEventArgs> CustomTotalSummaryExport;
        public event EventHandler<CustomGroupSummaryExportEventArgs> CustomGroupSummaryExport;
        /// <summary>
        /// Grid-wide appearance layer. It is applied over the built-in defaults, and per-column
        /// settings are applied over it in the GetActual*Appearance helpers.
        /// </summary>
        public ExportBrickAppearance ExportColumnHeaderAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportColumnHeaderAppearanceProperty); }
            set { SetValue(ExportColumnHeaderAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportGroupRowAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportGroupRowAppearanceProperty); }
            set { SetValue(ExportGroupRowAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportTotalSummaryAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportTotalSummaryAppearanceProperty); }
            set { SetValue(ExportTotalSummaryAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportCellAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportCellAppearanceProperty); }
            set { SetValue(ExportCellAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportGroupSummaryAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportGroupSummaryAppearanceProperty); }
            set { SetValue(ExportGroupSummaryAppearanceProperty, value); }
        }
        public bool ExportGroupSummary {
            get { return (bool)GetValue(ExportGroupSummaryProperty); }
            set { SetValue(ExportGroupSummaryProperty, value); }
        }
        public bool ExportTotalSummary {
            get { return (bool)GetValue(ExportTotalSummaryProperty); }
            set { SetValue(ExportTotalSummaryProperty, value); }
        }
        public ExportColumnHeaderMode ExportColumnHeaderMode {
            get { return (ExportColumnHeaderMode)GetValue(ExportColumnHeaderModeProperty); }
            set { SetValue(ExportColumnHeaderModeProperty, value); }
        }
        /// <summary>
        /// The ??= assignment runs only while the field is null, so the first read allocates the
        /// argument object and every later read returns that same object.
        /// </summary>
        CustomCellExportEventArgs CustomCellExportEventArgs => customCellExportEventArgs ??= new CustomCellExportEventArgs();
        CustomHeaderExportEventArgs CustomHeaderExportEventArgs => customHeaderExportEventArgs ??= new CustomHeaderExportEventArgs();
        CustomGroupRowExportEventArgs CustomGroupRowExportEventArgs => customGroupRowExportEventArgs ??= new CustomGroupRowExportEventArgs();
        CustomTotalSummaryExportEventArgs CustomTotalSummaryExportEventArgs => customTotalSummaryExportEventArgs ??= new CustomTotalSummaryExportEventArgs();
        CustomGroupSummaryExportEventArgs CustomGroupSummaryExportEventArgs => customGroupSummaryExportEventArgs ??= new CustomGroupSummaryExportEventArgs();
        /// <summary>
        /// Null while the view has no handler attached, because of the ?. operator; the print data
        /// then receives a null context.
        /// </summary>
        IMauiContext MauiContext => Handler?.MauiContext;
        /// <summary>
        /// Resolves one data cell by its visible row index and column index. For example, visible
        /// row 0 in column 2 is mapped to a row handle, and the display text for that handle and
        /// column becomes the default content.
        /// </summary>
        internal CellPrintData GetActualCellPrintData(int visibleRowIndex, int columnIndex) {
            GridColumn column = Columns[columnIndex];
            int rowHandle = GetRowHandleByVisibleIndex(visibleRowIndex);
            string defaultContent = GetCellDisplayText(rowHandle, column);
            // The appearance is computed before the subscriber check, so both the default path and
            // the handler path start from the same layered appearance.
            ExportBrickAppearance exportAppearance = GetActualCellAppearance(visibleRowIndex, columnIndex);
            // For an ImageColumn the raw cell value is printed instead of its display text; every
            // other column type prints the display text.
            object defaultPrintContent = column is ImageColumn ? GetCellValue(rowHandle, column) : defaultContent;
            if(CustomCellExport == null)
                return new CellPrintData(defaultPrintContent, exportAppearance, this.MauiContext);
            // The row item, raw value and source index are fetched only here, after the check, so
            // exports without a handler skip these lookups.
            object item = GetRowItem(rowHandle);
            object value = GetCellValue(rowHandle, column);
            int sourceRowIndex = GetRowSourceIndex(rowHandle);
            // The handler gets a clone of the appearance. Without the clone, a handler's edits
            // could reach the shared ExportBrickDefaultAppearances.Cell object, which
            // GetActualCellAppearance returns as is when neither the grid nor the column sets an
            // appearance.
            CustomCellExportEventArgs.Set(column, sourceRowIndex, item, value, defaultPrintContent, exportAppearance.Clone());
            CustomCellExport.Invoke(this, CustomCellExportEventArgs);
            // The result is read back from the argument object, so any Content or Appearance the
            // handler assigned replaces the defaults.
            return new CellPrintData(CustomCellExportEventArgs.Content, CustomCellExportEventArgs.Appearance, this.MauiContext);
        }
        /// <summary>
        /// Header content is the column's ActualCaption; the handler receives the column, that
        /// caption and a cloned appearance, but no row data.
        /// </summary>
        internal CellPrintData GetActualHeaderCellPrintData(int columnIndex) {
            GridColumn column = Columns[columnIndex];
            string content = column.ActualCaption;
            ExportBrickAppearance appearance = GetActualHeaderCellAppearance(columnIndex);
            if(CustomColumnHeaderExport == null)
                return new CellPrintData(content, appearance, this.MauiContext);
            CustomHeaderExportEventArgs.Set(column, content, appearance.Clone());
            CustomColumnHeaderExport.Invoke(this, CustomHeaderExportEventArgs);
            return new CellPrintData(CustomHeaderExportEventArgs.Content, CustomHeaderExportEventArgs.Appearance, this.MauiContext);
        }
        /// <summary>
        /// Follows the header path, but the content is the total summary display text for the
        /// column, and the appearance is built by GetActualTotalSummaryAppearance.
        /// </summary>
        internal CellPrintData GetActualTotalSummaryCellPrintData(int columnIndex) {
            GridColumn column = Columns[columnIndex];
            string content = GetTotalSummaryDisplayText(column);
            ExportBrickAppearance appearance = GetActualTotalSummaryAppearance(columnIndex);
            if(CustomTotalSummaryExport == null)
                return new CellPrintData(content, appearance, this.MauiContext);
            CustomTotalSummaryExportEventArgs.Set(column, content, appearance.Clone());
            CustomTotalSummaryExport.Invoke(this, CustomTotalSummaryExportEventArgs);
            return new CellPrintData(CustomTotalSummaryExportEventArgs.Content, CustomTotalSummaryExportEventArgs.Appearance, this.MauiContext);
        }
        /// <summary>
        /// Group rows are not tied to a column. The handler receives the row handle rather than a
        /// source index, and the group value is looked up only when a subscriber exists.
        /// </summary>
        internal CellPrintData GetActualGroupRowCellPrintData(int visibleRowIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleRowIndex);
            string content = GetGroupDisplayText(rowHandle);
            ExportBrickAppearance appearance = GetActualGroupRowAppearance();
            if(CustomGroupRowExport == null)
                return new CellPrintData(content, appearance, this.MauiContext);
            object groupValue = GetGroupValue(rowHandle);
            CustomGroupRowExportEventArgs.Set(rowHandle, groupValue, content, appearance.Clone());
            CustomGroupRowExport.Invoke(this, CustomGroupRowExportEventArgs);
            return new CellPrintData(CustomGroupRowExportEventArgs.Content, CustomGroupRowExportEventArgs.Appearance, this.MauiContext);
        }
        /// <summary>
        /// The group summary text comes from GetGroupSummariesDisplayText for the row handle;
        /// unlike the group-row path, no group value is passed to the handler.
        /// </summary>
        internal CellPrintData GetActualGroupSummaryCellPrintData(int visibleRowIndex) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleRowIndex);
            string content = GetGroupSummariesDisplayText(rowHandle);
            ExportBrickAppearance appearance = GetActualGroupSummaryAppearance();
            if(CustomGroupSummaryExport == null)
                return new CellPrintData(content, appearance, this.MauiContext);
            CustomGroupSummaryExportEventArgs.Set(rowHandle, content, appearance.Clone());
            CustomGroupSummaryExport.Invoke(this, CustomGroupSummaryExportEventArgs);
            return new CellPrintData(CustomGroupSummaryExportEventArgs.Content, CustomGroupSummaryExportEventArgs.Appearance, this.MauiContext);
        }
        /// <summary>
        /// Layers the appearance in three steps: built-in cell defaults, then the grid-level
        /// ExportCellAppearance, then the column's own ExportCellAppearance. Each later layer is
        /// applied to the result of the previous one. A layer counts only when its property is
        /// explicitly set, as IsSet reports; a value that is merely a default is skipped.
        /// </summary>
        ExportBrickAppearance GetActualCellAppearance(int visibleRowIndex, int columnIndex) {
            GridColumn column = Columns[columnIndex];
            ExportBrickAppearance appearance = ExportBrickDefaultAppearances.Cell;
            if(IsSet(ExportCellAppearanceProperty))
                appearance = appearance.Apply(ExportCellAppearance);
            if(column.IsSet(GridColumn.ExportCellAppearanceProperty))
                appearance = appearance.Apply(column.ExportCellAppearance);
            return appearance;
        }
        /// <summary>
        /// Uses the same three-layer order as cell appearance, with column-header defaults and the
        /// header-specific grid and column properties.
        /// </summary>
        ExportBrickAppearance GetActualHeaderCellAppearance(int columnIndex) {
            GridColumn column = Columns[columnIndex];
            ExportBrickAppearance appearance = ExportBrickDefaultAppearances.ColumnHeader;
            if(IsSet(ExportColumnHeaderAppearanceProperty))
                appearance = appearance.Apply(ExportColumnHeaderAppearance);
            if(column.IsSet(GridColumn.ExportColumnHeaderAppearanceProperty))
                appearance = appearance.Apply(column.ExportColumnHeaderAppearance);
            return appearance;
        }
        /// <summary>
        /// Group rows have only two layers: the grid-level property is applied without an IsSet
        /// check, so its current value is used even if it was never assigned, and there is no
        /// per-column layer because no column index is involved.
        /// </summary>
        ExportBrickAppearance GetActualGroupRowAppearance() {
            return ExportBrickDefaultAppearances.GroupRow.Apply(ExportGroupRowAppearance);
        }
        /// <summary>
        /// Follows the group-row pattern: built-in group-summary defaults with the grid-level value
        /// applied unconditionally and no column layer.
        /// </summary>
        ExportBrickAppearance GetActualGroupSummaryAppearance() {
            return ExportBrickDefaultAppearances.GroupSummary.Apply(ExportGroupSummaryAppearance);
        }
        /// <summary>
        /// Uses the same three-layer order as cell appearance, with total-summary defaults and the
        /// total-summary grid and column properties.
        /// </summary>
        ExportBrickAppearance GetActualTotalSummaryAppearance(int columnIndex) {
            GridColumn column = Columns[columnIndex];
            ExportBrickAppearance appearance = ExportBrickDefaultAppearances.TotalSummary;
            if(IsSet(ExportTotalSummaryAppearanceProperty))
                appearance = appearance.Apply(ExportTotalSummaryAppearance);
            if(column.IsSet(GridColumn.ExportTotalSummaryAppearanceProperty))
                appearance = appearance.Apply(column.ExportTotalSummaryAppearance);
            return appearance;
        }
        #endregion
        internal static void Init() {
        }

        /// <summary>
        /// Typed as object, so the getter returns whatever was assigned, with no cast and no check
        /// on the value's type.
        /// </summary>
        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public bool AllowLiveDataShaping {
            get { return (bool)GetValue(AllowLiveDataShapingProperty); }
            set { SetValue(AllowLiveDataShapingProperty, value); }
        }
        public AutoGenerateColumnsMode AutoGenerateColumnsMode {
            get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsModeProperty); }
            set { SetValue(AutoGenerateColumnsModeProperty, value); }
        }
        public bool AllowSort {
            get { return (bool)GetValue(AllowSortProperty); }
            set { SetValue(AllowSortProperty, value); }
        }
        public GridSortMode SortMode {
            get { return (GridSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }
        public bool AllowGroupCollapse {
            get { return (bool)GetValue(AllowGroupCollapseProperty); }
            set { SetValue(AllowGroupCollapseProperty, value); }
        }
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public EditorShowMode EditorShowMode {
            get { return (EditorShowMode)GetValue(EditorShowModeProperty); }
            set { SetValue(EditorShowModeProperty, value); }
        }
        public bool AutoExpandAllGroups {
            get { return (bool)GetValue(AutoExpandAllGroupsProperty); }
            set { SetValue(AutoExpandAllGroupsProperty, value); }
        }
        public AdvancedColumnLayout AdvancedColumnLayout {
            get { return (AdvancedColumnLayout)GetValue(AdvancedColumnLayoutProperty); }
            set { SetValue(AdvancedColumnLayoutProperty, value); }
        }
        /// <summary>
        /// These wrappers are private, so only code inside DataGridView can read or assign these
        /// three bindable properties through them.
        /// </summary>
        bool AllowGroup {
            get { return (bool)GetValue(AllowGroupProperty); }
            set { SetValue(AllowGroupProperty, value); }
        }
        bool AllowDeleteRows {
            get { return (bool)GetValue(AllowDeleteRowsProperty); }
            set { SetValue(AllowDeleteRowsProperty, value); }
        }
        bool AllowResizeColumns {
            get { return (bool)GetValue(AllowResizeColumnsProperty); }
            set { SetValue(AllowResizeColumnsProperty, value); }
        }
        public bool AllowInitiallySelectedRow {
            get { return (bool)GetValue(AllowInitiallySelectedRowProperty); }
            set { SetValue(AllowInitiallySelectedRowProperty, value); }
        }
        public SelectionMode SelectionMode {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }
        /// <summary>
        /// Holds an int row handle, not a visible index; the reserved constants InvalidRowHandle
        /// and AutoFilterRowHandle below sit at the bottom of the int range.
        /// </summary>
        public int SelectedRowHandle {
            get { return (int)GetValue(SelectedRowHandleProperty); }
            set { SetValue(SelectedRowHandleProperty, value); }
        }
        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        public bool AllowCascadeUpdate {
            get { return (bool)GetValue(AllowCascadeUpdateProperty); }
            set { SetValue(AllowCascadeUpdateProperty, value); }
        }
        public bool AllowCascadeTreeCreation {
            get { return (bool)GetValue(AllowCascadeTreeCreationProperty); }
            set { SetValue(AllowCascadeTreeCreationProperty, value); }
        }
        public bool AllowVirtualHorizontalScrolling {
            get { return (bool)GetValue(AllowVirtualHorizontalScrollingProperty); }
            set { SetValue(AllowVirtualHorizontalScrollingProperty, value); }
        }
        public bool IsVerticalScrollBarVisible {
            get { return (bool)GetValue(IsVerticalScrollBarVisibleProperty); }
            set { SetValue(IsVerticalScrollBarVisibleProperty, value); }
        }
        public bool IsHorizontalScrollBarVisible {
            get { return (bool)GetValue(IsHorizontalScrollBarVisibleProperty); }
            set { SetValue(IsHorizontalScrollBarVisibleProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This member is obsolete since v24.1 and may stop working in upcoming releases.")]
        public const double UnspecifiedHeight = -1.0d;
        public bool ReduceHeightToContent {
            get { return (bool)GetValue(ReduceHeightToContentProperty); }
            set { SetValue(ReduceHeightToContentProperty, value); }
        }
        public double RowHeight {
            get { return (double)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }
        public double GroupRowHeight {
            get { return (double)GetValue(GroupRowHeightProperty); }
            set { SetValue(GroupRowHeightProperty, value); }
        }
        public FullSwipeMode FullSwipeMode {
            get { return (FullSwipeMode)GetValue(FullSwipeModeProperty); }
            set { SetValue(FullSwipeModeProperty, value); }
        }
        public double ColumnHeaderHeight {
            get { return (double)GetValue(ColumnHeaderHeightProperty); }
            set { SetValue(ColumnHeaderHeightProperty, value); }
        }
        public bool IsColumnHeaderVisible {
            get { return (bool)GetValue(IsColumnHeaderVisibleProperty); }
            set { SetValue(IsColumnHeaderVisibleProperty, value); }
        }
        public bool ShowGroupedColumns {
            get { return (bool)GetValue(ShowGroupedColumnsProperty); }
            set { SetValue(ShowGroupedColumnsProperty, value); }
        }
        public bool IsPullToRefreshEnabled {
            get { return (bool)GetValue(IsPullToRefreshEnabledProperty); }
            set { SetValue(IsPullToRefreshEnabledProperty, value); }
        }
        public bool IsLoadMoreEnabled {
            get { return (bool)GetValue(IsLoadMoreEnabledProperty); }
            set { SetValue(IsLoadMoreEnabledProperty, value); }
        }
        public bool IsRefreshing {
            get { return (bool)GetValue(IsRefreshingProperty); }
            set { SetValue(IsRefreshingProperty, value); }
        }
        /// <summary>
        /// Read-only bindable properties come in pairs. The private key is the only way to set the
        /// value, and the public property is exposed for reading and binding.
        /// </summary>
        /// <summary>
        /// Reserved handles sit at the very bottom of the int range so they cannot collide with
        /// real row handles. The auto-filter row handle is exactly one above the invalid handle, so
        /// code that compares handles with &lt; or &gt; must treat both as special.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = int.MinValue + 1;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FixedColumnSeparatorThicknessProperty instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
        public static readonly BindableProperty FixedColumnSeparatorWidthProperty;



        /// <summary>
        /// Handler for custom cell appearance, stored in a plain field rather than declared as a
        /// field-like event.
        /// </summary>
        EventHandler<CustomCellAppearanceEventArgs> customCellAppearance;
        /// <summary>
        /// Each obsolete handler field below is paired with a bool flag of matching name, declared
        /// just before it.
        /// </summary>
        [Obsolete]
        bool useCustomUnboundColumnData;
        [Obsolete]
        EventHandler<GridColumnDataEventArgs> customUnboundColumnData;
        [Obsolete]
        bool useCustomizeCellDisplayText;
        [Obsolete]
        EventHandler<CustomizeCellDisplayTextEventArgs> customizeCellDisplayText;
        [Obsolete]
        bool useShowingEditor;
        [Obsolete]
        EventHandler<ShowingEditorEventArgs> showingEditor;
        /// <summary>
        /// Argument objects for the grid's other events, one reference per grid instance; no lazy
        /// accessor for them is declared alongside these fields.
        /// </summary>
        CustomFilterEventArgs customFilterEventArgs;
        CustomSummaryEventArgs customSummaryEventArgs;
        SelectionChangedEventArgs selectionChangedEventArgs;
        DataGridGestureEventArgs dataGridGestureEventArgs;
        CancelRowEventArgs cancelRowEventArgs;
        RowEventArgs rowEventArgs;
        DragRowEventArgs dragRowEventArgs;
        DropRowEventArgs dropRowEventArgs;
        CompleteRowDragDropEventArgs completeRowDragDropEventArgs;
        SwipeItemShowingEventArgs swipeItemShowingEventArgs;
        ValidateCellEventArgs validateCellEventArgs;
        ValidationErrorEventArgs validationErrorEventArgs;
        EditorShowingEventArgs editorShowingEventArgs;
        EditorShownEventArgs editorShownEventArgs;
        CustomCellAppearanceEventArgs customCellAppearanceEventArgs;
        DetailFormShowingEventArgs detailFormShowingEventArgs;
        CreateDetailFormViewModelEventArgs createDetailFormViewModelEventArgs;
        FilteringUIContext filteringContext;
        FilteringUIFormShowingEventArgs filteringUIFormShowingEventArgs;
        DataGridViewScrolledEventArgs scrolledEventArgs;

        /// <summary>
        /// Marked readonly, so the data provider and the CRUD helper can be assigned only in an
        /// initializer or a constructor and stay fixed for the grid's lifetime.
        /// </summary>
        readonly DataGridDataProvider data;
        readonly CrudHelper crudHelper;
        /// <summary>
        /// Columns the grid generated itself, kept separately from the public Columns collection.
        /// </summary>
        IList<GridColumn> autoGeneratedColumns;
        SortingColumnManager sortingColumnManager;
        bool lockOnColumnsCollectionChanged;
        SelectionStrategyBase selectionStrategy;
        bool updateRowHandleFromFilter;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read and replace
        /// the current edit-row view model.
        /// </summary>
        internal EditRowViewModel currentEditRowViewModel;
        /// <summary>
        /// Typed as object, so it can hold a value of any cell type, including null.
        /// </summary>
        object editorInitialValue;
        bool areRowsMoving;
    }
}
