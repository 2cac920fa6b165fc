/*
 * Declares the grid's public events and the bindable-property wrappers for its commands, editing
 * state, templates, filtering, borders, summaries and appearance. It also holds the private Raise
 * methods that invoke those events. Most Raise methods return a neutral default when nobody
 * subscribes, such as the incoming value, true or null. Otherwise they load a lazily created,
 * reused args object, call the handlers, read back the handler's answer, and clear the args in a
 * finally block. The args object is owned either by the grid or by the column. The
 * CustomCellAppearance accessors keep a flag that tells GridView whether per-cell appearance
 * requests are needed at all.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Windows.Input;
using Maui = Microsoft.Maui;
// Obsolete
#pragma warning disable CS0618 // Type or member is obsolete

namespace DevExpress.Maui.DataGrid {
    public partial class DataGridView : Microsoft.Maui.Controls.View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {

        #region public events
        /// <summary>
        /// Both are raised with EventArgs.Empty by RaisePullToRefresh and RaiseLoadMore, so
        /// handlers get no data beyond the sender. The matching ICommand properties are separate
        /// bindable properties.
        /// </summary>
        public event EventHandler PullToRefresh;
        public event EventHandler LoadMore;

        /// <summary>
        /// A handler can set Cancel on the args; RaiseAutoGeneratingColumn then returns false for
        /// that column.
        /// </summary>
        public event EventHandler<AutoGeneratingColumnEventArgs> AutoGeneratingColumn;

        /// <summary>
        /// The args passed to CustomFilter, CustomSort, CustomGroup, CustomUnboundData and both
        /// display-text events are reused objects that are cleared once the handlers return. A
        /// handler must copy any values it needs rather than keep the args.
        /// </summary>
        public event EventHandler<CustomFilterEventArgs> CustomFilter;

        public event EventHandler<CustomSortEventArgs> CustomSort;

        public event EventHandler<CustomGroupEventArgs> CustomGroup;

        public event EventHandler<CustomUnboundDataEventArgs> CustomUnboundData;

        public event EventHandler<CustomGroupDisplayTextEventArgs> CustomGroupDisplayText;

        public event EventHandler<CustomCellDisplayTextEventArgs> CustomCellDisplayText;

        /// <summary>
        /// Unlike the per-row events, these args are filled only when the summary starts and
        /// cleared only when it finalizes. The same object therefore carries state across every
        /// call of one summary process.
        /// </summary>
        public event EventHandler<CustomSummaryEventArgs> CustomSummary;

        /// <summary>
        /// The caller builds the CustomizeCellEventArgs itself and passes it to RaiseCustomizeCell.
        /// This event does not use a cached instance.
        /// </summary>
        internal event EventHandler<CustomizeCellEventArgs> CustomizeCell;


        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Tap, TapConfirmed, DoubleTap and LongPress all share the single DataGridGestureEventArgs
        /// instance, which is refilled before each raise and cleared after it.
        /// </summary>
        public event EventHandler<DataGridGestureEventArgs> Tap;
        public event EventHandler<DataGridGestureEventArgs> TapConfirmed;
        public event EventHandler<DataGridGestureEventArgs> DoubleTap;
        public event EventHandler<DataGridGestureEventArgs> LongPress;

        public event EventHandler<DataGridViewScrolledEventArgs> Scrolled;

        /// <summary>
        /// The -ing events can be cancelled and their Raise methods return false when Cancel is
        /// set. The -ed events are plain notifications carrying the row handle.
        /// </summary>
        public event EventHandler<CancelRowEventArgs> GroupCollapsing;
        public event EventHandler<RowEventArgs> GroupCollapsed;
        public event EventHandler<CancelRowEventArgs> GroupExpanding;
        public event EventHandler<RowEventArgs> GroupExpanded;
        /// <summary>
        /// DragRow, DragRowOver and DropRow can be cancelled. DragRowOver and DropRow share one
        /// DropRowEventArgs instance, and CompleteRowDragDrop only reports the source and target
        /// handles.
        /// </summary>
        public event EventHandler<DragRowEventArgs> DragRow;
        public event EventHandler<DropRowEventArgs> DragRowOver;
        public event EventHandler<DropRowEventArgs> DropRow;
        public event EventHandler<CompleteRowDragDropEventArgs> CompleteRowDragDrop;
        public event EventHandler<SwipeItemShowingEventArgs> SwipeItemShowing;

        public event EventHandler<ValidateCellEventArgs> ValidateCell;

        public event EventHandler<ValidationErrorEventArgs> ValidationError;

        public event EventHandler<EditorShowingEventArgs> EditorShowing;

        public event EventHandler<EditorShownEventArgs> EditorShown;

        /// <summary>
        /// Custom accessors keep ShouldRaiseCustomCellAppearance in step with whether any handler
        /// is attached, so GridView can skip per-cell appearance requests when nobody listens.
        /// </summary>
        public event EventHandler<CustomCellAppearanceEventArgs> CustomCellAppearance {
            add {
                customCellAppearance += value;
                // Only the first subscription flips the flag and notifies GridView. Later
                // subscriptions skip that step because the flag is already true.
                if(!ShouldRaiseCustomCellAppearance) {
                    ShouldRaiseCustomCellAppearance = true;
                    GridView?.UpdateShouldRequestCustomCellAppearance();
                }
                // Appearance is refreshed on every add, even when the flag was already set, so a
                // newly added handler affects cells already shown. When GridView is null, only the
                // delegate and flag change.
                GridView?.UpdateAppearance();
            }
            remove {
                customCellAppearance -= value;
                // The delegate becomes null only when the last handler is removed. Removing one of
                // several handlers keeps the flag true and just refreshes appearance.
                if(customCellAppearance == null) {
                    ShouldRaiseCustomCellAppearance = false;
                    GridView?.UpdateShouldRequestCustomCellAppearance();
                }
                GridView?.UpdateAppearance();
            }
        }

        public event EventHandler<CreateDetailFormViewModelEventArgs> CreateDetailFormViewModel;
        public event EventHandler<ValidateItemEventArgs> ValidateAndSave;
        public event EventHandler<DetailFormShowingEventArgs> DetailFormShowing;
        public event EventHandler<FilteringUIFormShowingEventArgs> FilteringUIFormShowing;

        #endregion


        /// <summary>
        /// The ICommand properties are thin wrappers over bindable properties; the getter casts
        /// whatever value is stored under the matching BindableProperty.
        /// </summary>
        public ICommand PullToRefreshCommand {
            get { return (ICommand)GetValue(PullToRefreshCommandProperty); }
            set { SetValue(PullToRefreshCommandProperty, value); }
        }


        public ICommand LoadMoreCommand {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }


        public ICommand RowTapCommand {
            get { return (ICommand)GetValue(RowTapCommandProperty); }
            set { SetValue(RowTapCommandProperty, value); }
        }


        public ICommand RowTapConfirmedCommand {
            get { return (ICommand)GetValue(RowTapConfirmedCommandProperty); }
            set { SetValue(RowTapConfirmedCommandProperty, value); }
        }


        public ICommand RowDoubleTapCommand {
            get { return (ICommand)GetValue(RowDoubleTapCommandProperty); }
            set { SetValue(RowDoubleTapCommandProperty, value); }
        }


        public ICommand RowLongPressCommand {
            get { return (ICommand)GetValue(RowLongPressCommandProperty); }
            set { SetValue(RowLongPressCommandProperty, value); }
        }


        public bool EnableImmediatePosting {
            get { return (bool)GetValue(EnableImmediatePostingProperty); }
            set { SetValue(EnableImmediatePostingProperty, value); }
        }



        /// <summary>
        /// Setters write through a BindablePropertyKey, so outside code and bindings can read the
        /// editing state while only this class can change it.
        /// </summary>
        public bool IsEditing {
            get { return (bool)GetValue(IsEditingProperty); }
            private set { SetValue(IsEditingPropertyKey, value); }
        }



        public GridColumn EditColumn {
            get { return (GridColumn)GetValue(EditColumnProperty); }
            private set { SetValue(EditColumnPropertyKey, value); }
        }


        /// <summary>
        /// Stored as int and read with an unboxing cast, so the bindable property must hold an int
        /// value at all times.
        /// </summary>
        public int EditRowHandle {
            get { return (int)GetValue(EditRowHandleProperty); }
            private set { SetValue(EditRowHandlePropertyKey, value); }
        }



        /// <summary>
        /// Unlike the other getters, this one returns the stored value uncast, because the edited
        /// item can be of any type.
        /// </summary>
        public object EditItem {
            get { return GetValue(EditItemProperty); }
            private set { SetValue(EditItemPropertyKey, value); }
        }



        public VisualElement Editor {
            get { return (VisualElement)GetValue(EditorProperty); }
            private set { SetValue(EditorPropertyKey, value); }
        }


        public DataTemplate GroupRowTemplate {
            get { return (DataTemplate)GetValue(GroupRowTemplateProperty); }
            set { SetValue(GroupRowTemplateProperty, value); }
        }


        public DataTemplate ColumnHeaderContentTemplate {
            get { return (DataTemplate)GetValue(ColumnHeaderContentTemplateProperty); }
            set { SetValue(ColumnHeaderContentTemplateProperty, value); }
        }


        public DataTemplate TotalSummaryTemplate {
            get { return (DataTemplate)GetValue(TotalSummaryTemplateProperty); }
            set { SetValue(TotalSummaryTemplateProperty, value); }
        }


        public DataTemplate GroupCaptionTemplate {
            get { return (DataTemplate)GetValue(GroupCaptionTemplateProperty); }
            set { SetValue(GroupCaptionTemplateProperty, value); }
        }


        public DataTemplate SwipeItemTemplate {
            get { return (DataTemplate)GetValue(SwipeItemTemplateProperty); }
            set { SetValue(SwipeItemTemplateProperty, value); }
        }


        public bool AllowDragDropRows {
            get { return (bool)GetValue(AllowDragDropRowsProperty); }
            set { SetValue(AllowDragDropRowsProperty, value); }
        }


        public bool AllowDragDropSortedRows {
            get { return (bool)GetValue(AllowDragDropSortedRowsProperty); }
            set { SetValue(AllowDragDropSortedRowsProperty, value); }
        }


        public DataTemplate RowDragPreviewTemplate {
            get { return (DataTemplate)GetValue(RowDragPreviewTemplateProperty); }
            set { SetValue(RowDragPreviewTemplateProperty, value); }
        }


        /// <summary>
        /// Internal, so it can be set from within the assembly but is not part of the public
        /// surface.
        /// </summary>
        internal DataTemplate RowDropPreviewTemplate {
            get { return (DataTemplate)GetValue(RowDropPreviewTemplateProperty); }
            set { SetValue(RowDropPreviewTemplateProperty, value); }
        }


        /// <summary>
        /// FilterString and FilterExpression are separate bindable properties. ActualFilterString,
        /// further down, is read-only from outside because its setter uses a property key.
        /// </summary>
        public string FilterString {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }


        public CriteriaOperator FilterExpression {
            get { return (CriteriaOperator)GetValue(FilterExpressionProperty); }
            set { SetValue(FilterExpressionProperty, value); }
        }


        /// <summary>
        /// Internal bindable property holding how the filtering UI picker is shown.
        /// </summary>
        internal PickerShowMode FilteringUIShowMode {
            get { return (PickerShowMode)GetValue(FilteringUIShowModeProperty); }
            set { SetValue(FilteringUIShowModeProperty, value); }
        }


        public DataTemplate FilteringUITemplate {
            get { return (DataTemplate)GetValue(FilteringUITemplateProperty); }
            set { SetValue(FilteringUITemplateProperty, value); }
        }



        public string ActualFilterString {
            get { return (string)GetValue(ActualFilterStringProperty); }
            private set { SetValue(ActualFilterStringPropertyKey, value); }
        }


        public bool ShowAutoFilterRow {
            get { return (bool)GetValue(ShowAutoFilterRowProperty); }
            set { SetValue(ShowAutoFilterRowProperty, value); }
        }


        public bool ShowFilterIcon {
            get { return (bool)GetValue(ShowFilterIconProperty); }
            set { SetValue(ShowFilterIconProperty, value); }
        }


        public double AutoFilterRowHeight {
            get { return (double)GetValue(AutoFilterRowHeightProperty); }
            set { SetValue(AutoFilterRowHeightProperty, value); }
        }


        public Color FilterIconColor {
            get { return (Color)GetValue(FilterIconColorProperty); }
            set { SetValue(FilterIconColorProperty, value); }
        }



        public double FixedColumnSeparatorThickness {
            get { return (double)GetValue(FixedColumnSeparatorThicknessProperty); }
            set { SetValue(FixedColumnSeparatorThicknessProperty, value); }
        }


        public Thickness BorderThickness {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }


        public Color BorderColor {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }


        public double VerticalLineThickness {
            get { return (double)GetValue(VerticalLineThicknessProperty); }
            set { SetValue(VerticalLineThicknessProperty, value); }
        }


        public Color IndicatorColor {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set { SetValue(IndicatorColorProperty, value); }
        }


        public Color RowDragPreviewShadowColor {
            get { return (Color)GetValue(RowDragPreviewShadowColorProperty); }
            set { SetValue(RowDragPreviewShadowColorProperty, value); }
        }



        public double TotalSummaryHeight {
            get { return (double)GetValue(TotalSummaryHeightProperty); }
            set { SetValue(TotalSummaryHeightProperty, value); }
        }


        public VisibilityState TotalSummaryVisibility {
            get { return (VisibilityState)GetValue(TotalSummaryVisibilityProperty); }
            set { SetValue(TotalSummaryVisibilityProperty, value); }
        }


        public DataTemplate GroupSummaryTemplate {
            get { return (DataTemplate)GetValue(GroupSummaryTemplateProperty); }
            set { SetValue(GroupSummaryTemplateProperty, value); }
        }

        [Obsolete("This member is obsolete since v24.1 and may stop working in upcoming releases.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RestoreCollectionsMode RestoreCollectionsMode {
            get { return (RestoreCollectionsMode)GetValue(RestoreCollectionsModeProperty); }
            set { SetValue(RestoreCollectionsModeProperty, value); }
        }



        public SwipeItemAppearance SwipeItemAppearance {
            get { return (SwipeItemAppearance)GetValue(SwipeItemAppearanceProperty); }
            set { SetValue(SwipeItemAppearanceProperty, value); }
        }


        public ColumnHeaderAppearance ColumnHeaderAppearance {
            get { return (ColumnHeaderAppearance)GetValue(ColumnHeaderAppearanceProperty); }
            set { SetValue(ColumnHeaderAppearanceProperty, value); }
        }


        public CellAppearance CellAppearance {
            get { return (CellAppearance)GetValue(CellAppearanceProperty); }
            set { SetValue(CellAppearanceProperty, value); }
        }


        public GroupRowAppearance GroupRowAppearance {
            get { return (GroupRowAppearance)GetValue(GroupRowAppearanceProperty); }
            set { SetValue(GroupRowAppearanceProperty, value); }
        }


        public TotalSummaryAppearance TotalSummaryAppearance {
            get { return (TotalSummaryAppearance)GetValue(TotalSummaryAppearanceProperty); }
            set { SetValue(TotalSummaryAppearanceProperty, value); }
        }

        public DataTemplate DetailFormTemplate {
            get { return (DataTemplate)GetValue(DetailFormTemplateProperty); }
            set {
                SetValue(DetailFormTemplateProperty, value);
            }
        }

        public DataTemplate DetailEditFormTemplate {
            get { return (DataTemplate)GetValue(DetailEditFormTemplateProperty); }
            set {
                SetValue(DetailEditFormTemplateProperty, value);
            }
        }


        public DataTemplate DetailNewItemFormTemplate {
            get { return (DataTemplate)GetValue(DetailNewItemFormTemplateProperty); }
            set {
                SetValue(DetailNewItemFormTemplateProperty, value);
            }
        }



        /// <summary>
        /// VisibleRowCount, ExtentWidth and ExtentHeight have internal setters through property
        /// keys. Code in the assembly updates them while consumers can only read or bind to them.
        /// </summary>
        public int VisibleRowCount {
            get { return (int)GetValue(VisibleRowCountProperty); }
            internal set { SetValue(VisibleRowCountPropertyKey, value); }
        }



        public double ExtentWidth {
            get { return (double)GetValue(ExtentWidthProperty); }
            internal set { SetValue(ExtentWidthPropertyKey, value); }
        }



        public double ExtentHeight {
            get { return (double)GetValue(ExtentHeightProperty); }
            internal set { SetValue(ExtentHeightPropertyKey, value); }
        }

        /// <summary>
        /// The null check skips the call when no handler is attached; with one, the handler
        /// receives this grid and EventArgs.Empty.
        /// </summary>
        void RaisePullToRefresh() {
            if(PullToRefresh != null)
                PullToRefresh(this, EventArgs.Empty);
        }
        void RaiseLoadMore() {
            if(LoadMore != null)
                LoadMore(this, EventArgs.Empty);
        }

        /// <summary>
        /// A fresh args object is created on each call rather than reused. With no subscribers the
        /// column is always accepted; for example, a handler that sets Cancel to true makes this
        /// return false.
        /// </summary>
        bool RaiseAutoGeneratingColumn(GridColumn gridColumn) {
            if(AutoGeneratingColumn != null) {
                var eventArgs = new AutoGeneratingColumnEventArgs(gridColumn);
                AutoGeneratingColumn(this, eventArgs);
                return !eventArgs.Cancel;
            }
            return true;
        }

        /// <summary>
        /// This and the other lazy properties below create their args object on first read and
        /// store it in the backing field. Later raises reuse the same instance.
        /// </summary>
        CustomFilterEventArgs CustomFilterEventArgs { get { return customFilterEventArgs ?? (customFilterEventArgs = new CustomFilterEventArgs()); } }
        /// <summary>
        /// When nobody subscribes, the visibility computed by the caller passes through unchanged.
        /// For example, with visible true and a handler that sets Visible to false, the method
        /// returns false.
        /// </summary>
        bool RaiseCustomRowFilter(int sourceIndex, object item, bool visible) {
            if(CustomFilter == null)
                return visible;
            try {
                this.CustomFilterEventArgs.Set(sourceIndex, item, visible);
                CustomFilter(this, this.CustomFilterEventArgs);
                // The return value is read before the finally block runs Clear, so clearing the
                // shared args cannot alter the result.
                return this.CustomFilterEventArgs.Visible;
            } finally {
                this.CustomFilterEventArgs.Clear();
            }
        }

        /// <summary>
        /// Used by RaiseCustomSummary, which sets and clears it at specific stages of the summary
        /// rather than around each call.
        /// </summary>
        CustomSummaryEventArgs CustomSummaryEventArgs { get { return customSummaryEventArgs ?? (customSummaryEventArgs = new CustomSummaryEventArgs()); } }

        /// <summary>
        /// Returns null when there is no handler, which lets the caller tell "no custom comparison"
        /// apart from a comparison result of zero or any other number.
        /// </summary>
        int? RaiseCustomColumnSort(GridColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2) {
            if(CustomSort == null)
                return null;
            // The args come from the column, so each column owns its own reusable instance rather
            // than sharing one grid-wide.
            var args = column.CustomSortEventArgs;
            try {
                args.Set(sourceIndex1, sourceIndex2, value1, value2);
                CustomSort(this, args);
                return args.Result;
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// Like the sort path, null means no handler. Otherwise the caller gets the handler's
        /// GroupsEqual answer for the two source rows.
        /// </summary>
        bool? RaiseCustomColumnGroup(GridColumn column, int sourceIndex1, int sourceIndex2, object value1, object value2) {
            if(CustomGroup == null)
                return null;
            var args = column.CustomGroupEventArgs;
            try {
                args.Set(sourceIndex1, sourceIndex2, value1, value2);
                CustomGroup(this, args);
                return args.GroupsEqual;
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// Returns the incoming value unchanged when there is no handler or when Columns has no
        /// column for fieldName.
        /// </summary>
        object RaiseGetCustomUnboundColumnData(string fieldName, int sourceIndex, object value) {
            if(CustomUnboundData == null)
                return value;
            var column = Columns[fieldName];
            if(column == null) return value;
            var args = column.CustomUnboundDataEventArgs;
            try {
                // The row item is looked up by source index before raising. The final true marks
                // this as the read path, against false in RaiseSetCustomUnboundColumnData.
                args.Set(sourceIndex, GetRowItemBySourceIndex(sourceIndex), value, true);
                CustomUnboundData(this, args);
                return args.Value;
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// The write counterpart returns nothing. It passes the new value with the final flag
        /// false, so the handler can store it for the row at sourceIndex.
        /// </summary>
        void RaiseSetCustomUnboundColumnData(string fieldName, int sourceIndex, object value) {
            if(CustomUnboundData == null)
                return;
            var column = Columns[fieldName];
            if(column == null) return;
            var args = column.CustomUnboundDataEventArgs;
            try {
                args.Set(sourceIndex, GetRowItemBySourceIndex(sourceIndex), value, false);
                CustomUnboundData(this, args);
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// Returns the caller's display text when nobody subscribes. Otherwise it returns whatever
        /// DisplayText the handler leaves on the column's reused args.
        /// </summary>
        string RaiseCustomGroupDisplayText(GridColumn column, int rowHandle, object value, string displayText) {
            if(CustomGroupDisplayText == null)
                return displayText;
            var args = column.CustomGroupDisplayTextEventArgs;
            try {
                args.Set(rowHandle, value, displayText);
                CustomGroupDisplayText(this, args);
                return args.DisplayText;
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// Same flow as group display text but uses the column's cell-specific args. The result is
        /// read before the finally block clears them.
        /// </summary>
        string RaiseCustomCellDisplayText(GridColumn column, int rowHandle, object value, string displayText) {
            if(CustomCellDisplayText == null)
                return displayText;
            var args = column.CustomCellDisplayTextEventArgs;
            try {
                args.Set(rowHandle, value, displayText);
                CustomCellDisplayText(this, args);
                return args.DisplayText;
            } finally {
                args.Clear();
            }
        }

        /// <summary>
        /// Unlike most Raise methods, there is no result, caching or clearing here; the caller owns
        /// the args and reads any changes after the call.
        /// </summary>
        void RaiseCustomizeCell(CustomizeCellEventArgs args) {
            if(CustomizeCell != null)
                CustomizeCell(this, args);
        }

        /// <summary>
        /// Returns early with no subscribers, so the cached args are never loaded for summaries
        /// nobody customizes.
        /// </summary>
        void RaiseCustomSummary(DevExpress.Data.CustomSummaryEventArgs e) {
            if(CustomSummary == null) return;
            // Loading the wrapped data only on Start keeps the wrapper unchanged across later
            // stages of the same summary process.
            if(e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                this.CustomSummaryEventArgs.Set(e);
            CustomSummary(this, this.CustomSummaryEventArgs);
            // Clearing happens only on Finalize, after the handler has seen that last stage, so
            // the next summary starts from a cleared wrapper.
            if(e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                this.CustomSummaryEventArgs.Clear();
        }


        SelectionChangedEventArgs SelectionChangedEventArgs { get { return selectionChangedEventArgs ?? (selectionChangedEventArgs = new SelectionChangedEventArgs()); } }
        /// <summary>
        /// Reads SelectedRowHandle and SelectedItem at raise time, so handlers see the selection as
        /// it stands when the event fires.
        /// </summary>
        void RaiseSelectionChanged() {
            if(SelectionChanged == null)
                return;
            try {
                this.SelectionChangedEventArgs.Set(SelectedRowHandle, SelectedItem);
                SelectionChanged(this, this.SelectionChangedEventArgs);
            } finally {
                this.SelectionChangedEventArgs.Clear();
            }
        }

        DataGridGestureEventArgs DataGridGestureEventArgs { get { return dataGridGestureEventArgs ?? (dataGridGestureEventArgs = new DataGridGestureEventArgs()); } }
        /// <summary>
        /// The grid itself is passed into Set along with the row handle, field name and element
        /// hit. The shared gesture args are cleared once the handler returns.
        /// </summary>
        void RaiseTap(int rowHandle, string fieldName, DataGridElement element) {
            if(Tap == null)
                return;
            try {
                this.DataGridGestureEventArgs.Set(this, rowHandle, fieldName, element);
                Tap(this, this.DataGridGestureEventArgs);
            } finally {
                this.DataGridGestureEventArgs.Clear();
            }
        }

        /// <summary>
        /// Same flow as RaiseTap on the same shared args instance, for the TapConfirmed event.
        /// </summary>
        void RaiseTapConfirmed(int rowHandle, string fieldName, DataGridElement element) {
            if(TapConfirmed == null)
                return;
            try {
                this.DataGridGestureEventArgs.Set(this, rowHandle, fieldName, element);
                TapConfirmed(this, this.DataGridGestureEventArgs);
            } finally {
                this.DataGridGestureEventArgs.Clear();
            }
        }

        /// <summary>
        /// Same flow as RaiseTap on the same shared args instance, for the DoubleTap event.
        /// </summary>
        void RaiseDoubleTap(int rowHandle, string fieldName, DataGridElement element) {
            if(DoubleTap == null)
                return;
            try {
                this.DataGridGestureEventArgs.Set(this, rowHandle, fieldName, element);
                DoubleTap(this, this.DataGridGestureEventArgs);
            } finally {
                this.DataGridGestureEventArgs.Clear();
            }
        }


        /// <summary>
        /// Same flow as RaiseTap on the same shared args instance, for the LongPress event.
        /// </summary>
        void RaiseLongPress(int rowHandle, string fieldName, DataGridElement element) {
            if(LongPress == null)
                return;
            try {
                this.DataGridGestureEventArgs.Set(this, rowHandle, fieldName, element);
                LongPress(this, this.DataGridGestureEventArgs);
            } finally {
                this.DataGridGestureEventArgs.Clear();
            }
        }

        CancelRowEventArgs CancelRowEventArgs { get { return cancelRowEventArgs ?? (cancelRowEventArgs = new CancelRowEventArgs()); } }
        /// <summary>
        /// With no handler the collapse proceeds (true). Otherwise it returns the inverse of
        /// Cancel, so a handler setting Cancel to true makes this return false.
        /// </summary>
        bool RaiseGroupCollapsing(int rowHandle) {
            if(GroupCollapsing == null)
                return true;
            this.CancelRowEventArgs.Set(rowHandle);
            GroupCollapsing(this, this.CancelRowEventArgs);
            return !this.CancelRowEventArgs.Cancel;
        }

        RowEventArgs RowEventArgs { get { return rowEventArgs ?? (rowEventArgs = new RowEventArgs()); } }
        /// <summary>
        /// Reports the finished collapse using the cached RowEventArgs, which RaiseGroupExpanded
        /// also uses.
        /// </summary>
        void RaiseGroupCollapsed(int rowHandle) {
            if(GroupCollapsed == null)
                return;
            this.RowEventArgs.Set(rowHandle);
            GroupCollapsed(this, this.RowEventArgs);
        }

        /// <summary>
        /// Shares the CancelRowEventArgs instance with RaiseGroupCollapsing and returns true unless
        /// a handler sets Cancel.
        /// </summary>
        bool RaiseGroupExpanding(int rowHandle) {
            if(GroupExpanding == null)
                return true;
            this.CancelRowEventArgs.Set(rowHandle);
            GroupExpanding(this, this.CancelRowEventArgs);
            return !this.CancelRowEventArgs.Cancel;
        }

        /// <summary>
        /// Reports the finished expand through the shared RowEventArgs instance.
        /// </summary>
        void RaiseGroupExpanded(int rowHandle) {
            if(GroupExpanded == null)
                return;
            this.RowEventArgs.Set(rowHandle);
            GroupExpanded(this, this.RowEventArgs);
        }

        DragRowEventArgs DragRowEventArgs { get { return dragRowEventArgs ?? (dragRowEventArgs = new DragRowEventArgs()); } }
        DropRowEventArgs DropRowEventArgs { get { return dropRowEventArgs ?? (dropRowEventArgs = new DropRowEventArgs()); } }
        CompleteRowDragDropEventArgs CompleteRowDragDropEventArgs { get { return completeRowDragDropEventArgs ?? (completeRowDragDropEventArgs = new CompleteRowDragDropEventArgs()); } }
        /// <summary>
        /// Returns true when there is no handler, so the drag starts. Otherwise it returns false
        /// when a handler sets Cancel, and the args are cleared in the finally block.
        /// </summary>
        bool RaiseDragRow(int rowHandle) {
            if(DragRow == null)
                return true;

            try {
                this.DragRowEventArgs.Set(this, rowHandle);
                DragRow(this, this.DragRowEventArgs);
                return !this.DragRowEventArgs.Cancel;
            } finally {
                this.DragRowEventArgs.Clear();
            }
        }
        /// <summary>
        /// Raised while a row is dragged over a target. Returning false when Cancel is set tells
        /// the caller not to accept that target handle.
        /// </summary>
        bool RaiseDragRowOver(int fromRowHandle, int toRowHandle) {
            if(DragRowOver == null)
                return true;

            try {
                this.DropRowEventArgs.Set(this, fromRowHandle, toRowHandle);
                DragRowOver(this, this.DropRowEventArgs);
                return !this.DropRowEventArgs.Cancel;
            } finally {
                this.DropRowEventArgs.Clear();
            }
        }
        /// <summary>
        /// Uses the same DropRowEventArgs instance as DragRowOver and returns false when a handler
        /// cancels the drop.
        /// </summary>
        bool RaiseDropRow(int fromRowHandle, int toRowHandle) {
            if(DropRow == null)
                return true;

            try {
                this.DropRowEventArgs.Set(this, fromRowHandle, toRowHandle);
                DropRow(this, this.DropRowEventArgs);
                return !this.DropRowEventArgs.Cancel;
            } finally {
                this.DropRowEventArgs.Clear();
            }
        }
        /// <summary>
        /// Notification only: nothing is returned, and the args are cleared after the handlers run.
        /// </summary>
        void RaiseCompleteRowDragDrop(int fromRowHandle, int toRowHandle) {
            if(CompleteRowDragDrop == null)
                return;

            try {
                this.CompleteRowDragDropEventArgs.Set(this, fromRowHandle, toRowHandle);
                CompleteRowDragDrop(this, this.CompleteRowDragDropEventArgs);
            } finally {
                this.CompleteRowDragDropEventArgs.Clear();
            }
        }

        SwipeItemShowingEventArgs SwipeItemShowingEventArgs { get { return swipeItemShowingEventArgs ?? (swipeItemShowingEventArgs = new SwipeItemShowingEventArgs()); } }
        /// <summary>
        /// Internal so code elsewhere in the assembly can ask whether a swipe item may appear. The
        /// last argument tells the handler which side the item belongs to, and true is returned
        /// unless Cancel is set.
        /// </summary>
        internal bool RaiseSwipeItemShowing(GridSwipeItem swipeItem, int rowHandle, object item, bool isStartSwipeItem) {
            if(SwipeItemShowing == null)
                return true;

            try {
                this.SwipeItemShowingEventArgs.Set(swipeItem, rowHandle, item, isStartSwipeItem);
                SwipeItemShowing(this, this.SwipeItemShowingEventArgs);
                return !this.SwipeItemShowingEventArgs.Cancel;
            } finally {
                this.SwipeItemShowingEventArgs.Clear();
            }
        }

        /// <summary>
        /// These cached args back ValidateCell, ValidationError, EditorShowing, EditorShown,
        /// CustomCellAppearance, detail-form and filtering-form events. Each is created on first
        /// read and reused afterwards.
        /// </summary>
        ValidateCellEventArgs ValidateCellEventArgs { get { return validateCellEventArgs ?? (validateCellEventArgs = new ValidateCellEventArgs()); } }

        ValidationErrorEventArgs ValidationErrorEventArgs { get { return validationErrorEventArgs ?? (validationErrorEventArgs = new ValidationErrorEventArgs()); } }

        EditorShowingEventArgs EditorShowingEventArgs { get { return editorShowingEventArgs ?? (editorShowingEventArgs = new EditorShowingEventArgs()); } }

        EditorShownEventArgs EditorShownEventArgs { get { return editorShownEventArgs ?? (editorShownEventArgs = new EditorShownEventArgs()); } }

        CustomCellAppearanceEventArgs CustomCellAppearanceEventArgs { get { return customCellAppearanceEventArgs ?? (customCellAppearanceEventArgs = new CustomCellAppearanceEventArgs()); } }
        /// <summary>
        /// Set by the CustomCellAppearance add and remove accessors. It reads true while at least
        /// one handler is attached and false after the last one is removed.
        /// </summary>
        internal bool ShouldRaiseCustomCellAppearance { get; private set; }

        CreateDetailFormViewModelEventArgs CreateDetailFormViewModelEventArgs { get { return createDetailFormViewModelEventArgs ?? (createDetailFormViewModelEventArgs = new CreateDetailFormViewModelEventArgs()); } }
        DetailFormShowingEventArgs DetailFormShowingEventArgs { get { return detailFormShowingEventArgs ?? (detailFormShowingEventArgs = new DetailFormShowingEventArgs()); } }

        FilteringUIFormShowingEventArgs FilteringUIFormShowingEventArgs { get { return filteringUIFormShowingEventArgs ?? (filteringUIFormShowingEventArgs = new FilteringUIFormShowingEventArgs()); } }
        /// <summary>
        /// Backs the Scrolled event with one reused args object, like the other lazy properties.
        /// </summary>
        DataGridViewScrolledEventArgs ScrolledEventArgs { get { return scrolledEventArgs ?? (scrolledEventArgs = new DataGridViewScrolledEventArgs()); } }
        /// <summary>
        /// Untyped and starts as null. It has an internal getter and setter, so any code in the
        /// assembly can replace it.
        /// </summary>
        internal object FreeTemplatedViewsCache { get; set; } = null;
    }
}
