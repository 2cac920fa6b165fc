/*
 * Registers the grid control's bindable properties, each as a static field built through a shared
 * helper that takes a name, a default value and an optional binding mode. Most change callbacks
 * cast the sender back to DataGridView and pass control to an instance handler, often with the old
 * and new values. Read-only properties keep a private key, so only this class can write them,
 * while the public field exposes the property for reading and binding. The static constructor runs
 * after all field initializers. It adds a width property that forwards to an existing one,
 * registers the platform handler and creates five appearance properties through a shared
 * registrar.
 */
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevColor = DevExpress.Maui.Core.Internal.DXColor;
using NuiColor = Microsoft.Maui.Graphics.Color;

namespace DevExpress.Maui.DataGrid {
    public partial class DataGridView : View, IDataGrid, IAppearanceOwner, IGridDataProvider, ICellDataProvider, IFilteringUIFormOwner {
        /// <summary>
        /// The five export appearance properties below have no change callback, so setting one only
        /// stores the value; nothing in the grid is refreshed when it changes.
        /// </summary>
        public static readonly BindableProperty ExportColumnHeaderAppearanceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportBrickAppearance>(nameof(ExportColumnHeaderAppearance), null, BindingMode.OneWay);
        public static readonly BindableProperty ExportTotalSummaryAppearanceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportBrickAppearance>(nameof(ExportTotalSummaryAppearance), null, BindingMode.OneWay);
        public static readonly BindableProperty ExportGroupRowAppearanceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportBrickAppearance>(nameof(ExportGroupRowAppearance), null, BindingMode.OneWay);
        public static readonly BindableProperty ExportCellAppearanceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportBrickAppearance>(nameof(ExportCellAppearance), null, BindingMode.OneWay);
        public static readonly BindableProperty ExportGroupSummaryAppearanceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportBrickAppearance>(nameof(ExportGroupSummaryAppearance), null, BindingMode.OneWay);
        /// <summary>
        /// Both summary export switches default to true, so group and total summaries are included
        /// unless turned off.
        /// </summary>
        public static readonly BindableProperty ExportGroupSummaryProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ExportGroupSummary), true, BindingMode.OneWay);
        public static readonly BindableProperty ExportTotalSummaryProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ExportTotalSummary), true, BindingMode.OneWay);
        public static readonly BindableProperty ExportColumnHeaderModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ExportColumnHeaderMode>(nameof(ExportColumnHeaderMode), ExportColumnHeaderMode.OnlyFirstPage, BindingMode.OneWay);
        /// <summary>
        /// The callback passes neither value, so OnItemsSourceChanged has to read the current
        /// ItemsSource itself. A new source of any type is accepted here, because the property is
        /// typed as object.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, object>(nameof(ItemsSource), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnItemsSourceChanged());
        /// <summary>
        /// Like ItemsSource, this passes no values; the handler reads the current flag from the
        /// property.
        /// </summary>
        public static readonly BindableProperty AllowLiveDataShapingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowLiveDataShaping), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnAllowLiveDataShapingChanged());
        public static readonly BindableProperty AutoGenerateColumnsModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, AutoGenerateColumnsMode>(nameof(AutoGenerateColumnsMode), AutoGenerateColumnsMode.Auto, BindingMode.OneWay);
        public static readonly BindableProperty AllowSortProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowSort), true, BindingMode.OneWay);
        /// <summary>
        /// The boxed values are unboxed straight to GridSortMode. This cannot fail on null, because
        /// the default is a GridSortMode value and the property is typed to that enum.
        /// </summary>
        public static readonly BindableProperty SortModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, GridSortMode>(nameof(SortMode), GridSortMode.Single, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnSortModeChanged((GridSortMode)oldValue, (GridSortMode)newValue));
        public static readonly BindableProperty AllowGroupCollapseProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowGroupCollapse), true, BindingMode.OneWay);
        /// <summary>
        /// Passes both flags, so the handler can tell a switch from false to true apart from the
        /// reverse.
        /// </summary>
        public static readonly BindableProperty IsReadOnlyProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsReadOnly), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnIsReadOnlyChanged((bool)oldValue, (bool)newValue));
        /// <summary>
        /// The default is EditorShowMode.Never, so cells show no editor unless this is changed.
        /// </summary>
        public static readonly BindableProperty EditorShowModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, EditorShowMode>(nameof(EditorShowMode), EditorShowMode.Never, BindingMode.OneWay);
        /// <summary>
        /// Turning on automatic expansion later is reported with both values, so the handler can
        /// respond only to a real transition.
        /// </summary>
        public static readonly BindableProperty AutoExpandAllGroupsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AutoExpandAllGroups), true, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnAutoExpandAllGroupsChanged((bool)oldValue, (bool)newValue));
        /// <summary>
        /// Only the previous layout is handed to the handler, so it can detach from or compare
        /// against the old instance. The new one stays reachable through the property.
        /// </summary>
        public static readonly BindableProperty AdvancedColumnLayoutProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, AdvancedColumnLayout>(nameof(AdvancedColumnLayout), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnAdvancedColumnLayoutChanged((AdvancedColumnLayout)oldValue));
        public static readonly BindableProperty AllowGroupProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowGroup), true, BindingMode.OneWay);
        public static readonly BindableProperty AllowDeleteRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowDeleteRows), true, BindingMode.OneWay);
        public static readonly BindableProperty AllowResizeColumnsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowResizeColumns), true, BindingMode.OneWay);
        public static readonly BindableProperty AllowInitiallySelectedRowProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowInitiallySelectedRow), true, BindingMode.OneWay);
        /// <summary>
        /// Any change of selection mode rebuilds the selection strategy. SelectedRowHandle and
        /// SelectedItem below forward their changes to that strategy object, so it must already be
        /// set before either of them changes.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, SelectionMode>(nameof(SelectionMode), SelectionMode.Single, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).UpdateSelectionStrategy());
        /// <summary>
        /// This is two-way, so a bound source can move the selection and grid-driven selection
        /// flows back out. The new handle is passed to the current selectionStrategy with no null
        /// check. The default is InvalidRowHandle, so no row is selected until one is set.
        /// </summary>
        public static readonly BindableProperty SelectedRowHandleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, int>(nameof(SelectedRowHandle), InvalidRowHandle, BindingMode.TwoWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).selectionStrategy.OnSelectedRowHandleChanged((int)newValue));
        /// <summary>
        /// Like the row handle, the new item goes straight to the current selection strategy. The
        /// two properties feed the same strategy object from two directions.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, object>(nameof(SelectedItem), null, BindingMode.TwoWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).selectionStrategy.OnSelectedItemChanged(newValue));
        /// <summary>
        /// The default is not a literal. It is read from
        /// DataGridTestInitializer.AllowCascadeUpdateDefaultValue when this static field is
        /// initialized, so that member's value at type initialization decides the default.
        /// </summary>
        public static readonly BindableProperty AllowCascadeUpdateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowCascadeUpdate), DataGridTestInitializer.AllowCascadeUpdateDefaultValue, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnAllowCascadeUpdateChanged());
        /// <summary>
        /// This property has no callback, so a change is seen only where the value is read later.
        /// </summary>
        public static readonly BindableProperty AllowCascadeTreeCreationProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowCascadeTreeCreation), false, BindingMode.OneWay);
        public static readonly BindableProperty AllowVirtualHorizontalScrollingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowVirtualHorizontalScrolling), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnAllowVirtualHorizontalScrollingChanged());
        /// <summary>
        /// Both scrollbar flags share OnScrollBarVisibilityChanged, and it receives no arguments,
        /// so it must read both properties to act on a change of either one.
        /// </summary>
        public static readonly BindableProperty IsVerticalScrollBarVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsVerticalScrollBarVisible), true, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnScrollBarVisibilityChanged());
        public static readonly BindableProperty IsHorizontalScrollBarVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsHorizontalScrollBarVisible), true, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnScrollBarVisibilityChanged());
        /// <summary>
        /// The callback receives no values, so OnReduceHeightToContentChanged works from the
        /// current flag.
        /// </summary>
        public static readonly BindableProperty ReduceHeightToContentProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ReduceHeightToContent), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnReduceHeightToContentChanged());
        /// <summary>
        /// RowHeight and GroupRowHeight both call OnRowHeightChanged with only the old and new
        /// doubles. The handler therefore gets no sign of which of the two properties changed.
        /// </summary>
        public static readonly BindableProperty RowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(RowHeight), -1d, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnRowHeightChanged((double)oldValue, (double)newValue));
        public static readonly BindableProperty GroupRowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(GroupRowHeight), -1d, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnRowHeightChanged((double)oldValue, (double)newValue));
        public static readonly BindableProperty FullSwipeModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, FullSwipeMode>(nameof(FullSwipeMode), FullSwipeMode.Both, BindingMode.OneWay);
        /// <summary>
        /// Header height and header visibility both lead to UpdateColumnHeaderSettings, which takes
        /// no arguments and must read both values.
        /// </summary>
        public static readonly BindableProperty ColumnHeaderHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(ColumnHeaderHeight), -1d, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).UpdateColumnHeaderSettings());
        public static readonly BindableProperty IsColumnHeaderVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsColumnHeaderVisible), true, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).UpdateColumnHeaderSettings());
        public static readonly BindableProperty ShowGroupedColumnsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ShowGroupedColumns), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnShowGroupedColumnsChanged());
        /// <summary>
        /// Pull-to-refresh and load-more each have a flag, a command and a handler. IsRefreshing
        /// below is the only two-way member of the group, so the grid can clear it and a bound view
        /// model sees the change.
        /// </summary>
        public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsPullToRefreshEnabled), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnIsPullToRefreshEnabledChanged());
        public static readonly BindableProperty IsLoadMoreEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsLoadMoreEnabled), false, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnIsLoadMoreEnabledChanged());
        public static readonly BindableProperty IsRefreshingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(IsRefreshing), false, BindingMode.TwoWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnIsRefreshingChanged());
        /// <summary>
        /// The commands are cast with as, so a bound value that is not an ICommand reaches the
        /// handler as null instead of throwing. The old command is also passed, so the handler can
        /// unhook from it.
        /// </summary>
        public static readonly BindableProperty PullToRefreshCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(PullToRefreshCommand), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnPullToRefreshCommandChanged(oldValue as ICommand, newValue as ICommand));
        public static readonly BindableProperty LoadMoreCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(LoadMoreCommand), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnLoadMoreCommandChanged(oldValue as ICommand, newValue as ICommand));
        /// <summary>
        /// The four row gesture commands have no change callback; they are stored and read from the
        /// property when used.
        /// </summary>
        public static readonly BindableProperty RowTapCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(RowTapCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty RowTapConfirmedCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(RowTapConfirmedCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty RowDoubleTapCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(RowDoubleTapCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty RowLongPressCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(nameof(RowLongPressCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty EnableImmediatePostingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(EnableImmediatePosting), false, BindingMode.OneWay);
        /// <summary>
        /// The key is private, so only this class can set IsEditing, through SetValue with the key.
        /// The public field on the next line is for reading and binding only.
        /// </summary>
        static readonly BindablePropertyKey IsEditingPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, bool>(nameof(IsEditing), false);
        /// <summary>
        /// Static field initializers run in textual order, so the key must be declared above this
        /// line. If the two lines were swapped, IsEditingPropertyKey would still be null here and
        /// this initializer would throw.
        /// </summary>
        public static readonly BindableProperty IsEditingProperty = IsEditingPropertyKey.BindableProperty;
        static readonly BindablePropertyKey EditColumnPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, GridColumn>(nameof(EditColumn), null);
        public static readonly BindableProperty EditColumnProperty = EditColumnPropertyKey.BindableProperty;
        /// <summary>
        /// The read-only edit state starts with no edit: EditRowHandle defaults to
        /// InvalidRowHandle, and EditColumn, EditItem and Editor default to null. Only code in this
        /// class can change them, through their private keys.
        /// </summary>
        static readonly BindablePropertyKey EditRowHandlePropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, int>(nameof(EditRowHandle), InvalidRowHandle);
        public static readonly BindableProperty EditRowHandleProperty = EditRowHandlePropertyKey.BindableProperty;
        static readonly BindablePropertyKey EditItemPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, object>(nameof(EditItem), null);
        public static readonly BindableProperty EditItemProperty = EditItemPropertyKey.BindableProperty;
        static readonly BindablePropertyKey EditorPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, VisualElement>(nameof(Editor), null);
        public static readonly BindableProperty EditorProperty = EditorPropertyKey.BindableProperty;
        /// <summary>
        /// Each of these four template properties calls its own parameterless handler, so the
        /// handler reads the new template from the property.
        /// </summary>
        public static readonly BindableProperty GroupRowTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(GroupRowTemplate), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnGroupRowTemplateChanged());
        public static readonly BindableProperty ColumnHeaderContentTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(ColumnHeaderContentTemplate), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnColumnHeaderContentTemplateChanged());
        public static readonly BindableProperty TotalSummaryTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(TotalSummaryTemplate), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnTotalSummaryTemplateChanged());
        public static readonly BindableProperty GroupCaptionTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(GroupCaptionTemplate), null, BindingMode.OneWay,
            propertyChanged: (x, oldValue, newValue) => ((DataGridView)x).OnGroupCaptionTemplateChanged());
        /// <summary>
        /// Swipe, drag and drop preview templates and the drag-drop switches have no callback;
        /// changes apply where the values are next read.
        /// </summary>
        public static readonly BindableProperty SwipeItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(SwipeItemTemplate), null, BindingMode.OneWay);
        public static readonly BindableProperty AllowDragDropRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowDragDropRows), false, BindingMode.OneWay);
        public static readonly BindableProperty AllowDragDropSortedRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(AllowDragDropSortedRows), false, BindingMode.OneWay);
        public static readonly BindableProperty RowDragPreviewTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(RowDragPreviewTemplate), null, BindingMode.OneWay);
        public static readonly BindableProperty RowDropPreviewTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(RowDropPreviewTemplate), null, BindingMode.OneWay);
        /// <summary>
        /// This is two-way with a non-null empty-string default. The handler receives both strings,
        /// so it can compare the old and new filter text.
        /// </summary>
        public static readonly BindableProperty FilterStringProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, string>(nameof(FilterString), string.Empty, BindingMode.TwoWay,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnFilterStringChanged((string)ov, (string)nv));
        /// <summary>
        /// This is also two-way, but it defaults to null and its handler gets no values. It sits
        /// beside FilterString as a second way to express the filter, and each has its own handler.
        /// </summary>
        public static readonly BindableProperty FilterExpressionProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, CriteriaOperator>(nameof(FilterExpression), null, BindingMode.TwoWay,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnFilterExpressionChanged());
        /// <summary>
        /// default(PickerShowMode) is the enum member whose underlying value is zero. This and the
        /// next property have no callback and use the helper's default binding mode.
        /// </summary>
        public static readonly BindableProperty FilteringUIShowModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, PickerShowMode>(nameof(FilteringUIShowMode), default(PickerShowMode));
        public static readonly BindableProperty FilteringUITemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(FilteringUITemplate), null);
        /// <summary>
        /// The new height is passed along with the old one. Like the other heights in this file,
        /// its default is -1.
        /// </summary>
        public static readonly BindableProperty AutoFilterRowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(AutoFilterRowHeight), -1d,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAutoFilterRowHeightChanged((double)ov, (double)nv));
        public static readonly BindableProperty ShowAutoFilterRowProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ShowAutoFilterRow), false,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnShowAutoFilterRowChanged());
        public static readonly BindableProperty ShowFilterIconProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(nameof(ShowFilterIcon), true,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnShowFilterIconChanged());
        /// <summary>
        /// ActualFilterString starts as the empty string and can only be written with its private
        /// key.
        /// </summary>
        static readonly BindablePropertyKey ActualFilterStringPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, string>(nameof(ActualFilterString), string.Empty);
        public static readonly BindableProperty ActualFilterStringProperty = ActualFilterStringPropertyKey.BindableProperty;
        /// <summary>
        /// FilterIconColor, both separator thicknesses, BorderThickness, BorderColor,
        /// IndicatorColor and the drag shadow color all call the same OnAppearancePropertyChanged.
        /// That handler cannot tell which one changed and receives no values.
        /// </summary>
        public static readonly BindableProperty FilterIconColorProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, NuiColor>(nameof(FilterIconColor), DevColor.Default,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        public static readonly BindableProperty FixedColumnSeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(FixedColumnSeparatorThickness), -1d,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        /// <summary>
        /// The border defaults to a uniform zero Thickness on every side.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, Thickness>(nameof(BorderThickness), new Thickness(0d),
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        public static readonly BindableProperty BorderColorProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, NuiColor>(nameof(BorderColor), DevColor.Default,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        public static readonly BindableProperty VerticalLineThicknessProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(VerticalLineThickness), -1d,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        public static readonly BindableProperty IndicatorColorProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, NuiColor>(nameof(IndicatorColor), DevColor.Default,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        public static readonly BindableProperty RowDragPreviewShadowColorProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, NuiColor>(nameof(RowDragPreviewShadowColor), DevColor.Default,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).OnAppearancePropertyChanged());
        /// <summary>
        /// Height and visibility of the total summary both call UpdateTotalSummaryPanel, which has
        /// no arguments.
        /// </summary>
        public static readonly BindableProperty TotalSummaryHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(TotalSummaryHeight), -1d,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).UpdateTotalSummaryPanel());
        /// <summary>
        /// default(VisibilityState) is the enum member whose underlying value is zero.
        /// </summary>
        public static readonly BindableProperty TotalSummaryVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, VisibilityState>(nameof(TotalSummaryVisibility), default(VisibilityState),
            propertyChanged: (x, ov, nv) => ((DataGridView)x).UpdateTotalSummaryPanel());
        /// <summary>
        /// The null-conditional call means a change made while GridView is still null does nothing
        /// here. Otherwise every row is refreshed with UpdateRows.
        /// </summary>
        public static readonly BindableProperty GroupSummaryTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(GroupSummaryTemplate), null,
            propertyChanged: (x, ov, nv) => ((DataGridView)x).GridView?.UpdateRows());
        /// <summary>
        /// The three detail form templates have no callback and are stored for later reads.
        /// </summary>
        public static readonly BindableProperty DetailFormTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(DetailFormTemplate), null);
        public static readonly BindableProperty DetailEditFormTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(DetailEditFormTemplate), null);
        public static readonly BindableProperty DetailNewItemFormTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(nameof(DetailNewItemFormTemplate), null);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete("This member is obsolete since v24.1 and may stop working in upcoming releases.")]
        public static readonly BindableProperty RestoreCollectionsModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, RestoreCollectionsMode>(nameof(RestoreCollectionsMode), RestoreCollectionsMode.Reset);
        /// <summary>
        /// Unlike the other read-only keys, this one passes OneWayToSource as the default binding
        /// mode. A binding on VisibleRowCount then pushes the grid's count out to its source
        /// instead of reading from it. It starts at 0.
        /// </summary>
        static readonly BindablePropertyKey VisibleRowCountPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, int>(nameof(VisibleRowCount), 0, BindingMode.OneWayToSource);
        public static readonly BindableProperty VisibleRowCountProperty = VisibleRowCountPropertyKey.BindableProperty;
        /// <summary>
        /// Extent width and height start at 0.0 and can only be written through their private keys.
        /// </summary>
        static readonly BindablePropertyKey ExtentWidthPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, double>(nameof(ExtentWidth), 0.0);
        public static readonly BindableProperty ExtentWidthProperty = ExtentWidthPropertyKey.BindableProperty;
        static readonly BindablePropertyKey ExtentHeightPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, double>(nameof(ExtentHeight), 0.0);
        public static readonly BindableProperty ExtentHeightProperty = ExtentHeightPropertyKey.BindableProperty;
        /// <summary>
        /// This field is initialized before the static constructor body runs, so the registrar is
        /// ready when the constructor uses it to create the five appearance properties.
        /// </summary>
        static readonly BPRegistrar<DataGridView> registrar = new BPRegistrar<DataGridView>();
        /// <summary>
        /// These five fields have no initializer and stay null until the static constructor assigns
        /// them.
        /// </summary>
        public static readonly BindableProperty SwipeItemAppearanceProperty;
        public static readonly BindableProperty ColumnHeaderAppearanceProperty;
        public static readonly BindableProperty CellAppearanceProperty;
        public static readonly BindableProperty GroupRowAppearanceProperty;
        public static readonly BindableProperty TotalSummaryAppearanceProperty;

        /// <summary>
        /// The static constructor runs once per type, after every static field initializer above
        /// has run and before the first instance is built.
        /// </summary>
        static DataGridView() {
            // Setting FixedColumnSeparatorWidth copies the new value into
            // FixedColumnSeparatorThickness, and that property then raises
            // OnAppearancePropertyChanged. For example, setting the width to 2 sets the thickness
            // to 2 and refreshes the appearance. The cast to double relies on the property being
            // typed as double.
            FixedColumnSeparatorWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(nameof(FixedColumnSeparatorWidth), -1d,
                propertyChanged: (x, ov, nv) => ((DataGridView)x).FixedColumnSeparatorThickness = (double)nv);

            // Maps DataGridView to DataGridViewHandler with the handler registry. This happens
            // during type initialization, before any instance needs its platform view.
            DevExpressHandlers.TryAddHandler<DataGridView, DataGridViewHandler>();

            // Every appearance property below goes through the same OnItemAppearanceChanged with
            // the old and new objects. The handler can therefore detach from the replaced
            // appearance and attach to the new one, whatever its type. Each one defaults to null
            // and uses one-way binding.
            SwipeItemAppearanceProperty = registrar.Create<SwipeItemAppearance>(nameof(SwipeItemAppearance), null,
                (x, ov, nv) => x.OnItemAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
            ColumnHeaderAppearanceProperty = registrar.Create<ColumnHeaderAppearance>(nameof(ColumnHeaderAppearance), null,
                (x, ov, nv) => x.OnItemAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
            CellAppearanceProperty = registrar.Create<CellAppearance>(nameof(CellAppearance), null,
                (x, ov, nv) => x.OnItemAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
            GroupRowAppearanceProperty = registrar.Create<GroupRowAppearance>(nameof(GroupRowAppearance), null,
                (x, ov, nv) => x.OnItemAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
            // TotalSummaryAppearance is the last of the five and follows the same pattern as the
            // four above it.
            TotalSummaryAppearanceProperty = registrar.Create<TotalSummaryAppearance>(nameof(TotalSummaryAppearance), null,
                (x, ov, nv) => x.OnItemAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        }
    }
}
