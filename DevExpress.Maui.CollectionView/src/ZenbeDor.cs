/*
 * Implements a bindable MAUI collection control that hands its ItemsSource to an internal data
 * controller for grouping, sorting and filtering, and shows the resulting rows through a native
 * view. Rows are addressed by item handles, where a negative handle other than InvalidItemHandle
 * is a group header. They are also addressed by visible indexes, which the Transform helpers shift
 * past an optional header row before the data controller sees them. The native side pulls counts,
 * grid nodes, templates, info objects and appearance values through the explicit IZenbeDor
 * members, and pushes gestures, scrolling, swipes and drag-and-drop back through them.
 * Property-changed callbacks decide whether a change re-runs grouping, rebuilds the native view or
 * only refreshes items, and the selection controller is told after each change that can shift row
 * positions. Most event argument objects are created lazily once and reused, with their fields set
 * before each raise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView {
    public class ZenbeDor : ZenbeDorBase, IAppearanceOwner, IDataGrid, IFilteringUIFormOwner, IZenbeDor {
        /// <summary>
        /// Equals int.MinValue. It marks "no row", for example in FindItemHandle results. The
        /// expand-all and collapse-all methods also pass it to the group events to stand for every
        /// group. IsGroupHeader excludes it even though it is negative.
        /// </summary>
        public const int InvalidItemHandle = -2147483648;
        /// <summary>
        /// Static, so one object is shared by every instance of the control. It is created on the
        /// first CustomGroupDisplayText raise and then reused, with its fields cleared after each
        /// raise.
        /// </summary>
        static CustomGroupDisplayTextEventArgs CustomGroupDisplayTextArgs;
        /// <summary>
        /// Empty body; calling it only makes sure the type is initialized, which runs the static
        /// constructor below before any other use.
        /// </summary>
        internal static void Init() { }

        public static readonly BindableProperty OrientationProperty;
        public static readonly BindableProperty AllowCascadeUpdateProperty;
        public static readonly BindableProperty ReduceSizeToContentProperty;
        public static readonly BindableProperty ItemsSourceProperty;
        public static readonly BindableProperty DisplayMemberProperty;
        public static readonly BindableProperty DisplayFormatProperty;
        public static readonly BindableProperty AllowLiveDataShapingProperty;
        public static readonly BindableProperty ItemSizeProperty;
        public static readonly BindableProperty ItemSpacingProperty;
        public static readonly BindableProperty ItemSpanSpacingProperty;
        public static readonly BindableProperty ItemSpanCountProperty;
        public static readonly BindableProperty ItemSeparatorColorProperty;
        public static readonly BindableProperty ItemSeparatorThicknessProperty;
        public static readonly BindableProperty ItemSeparatorCapMarginProperty;
        public static readonly BindableProperty ItemSeparatorShowBeforeGroupProperty;
        public static readonly BindableProperty GroupItemSeparatorColorProperty;
        public static readonly BindableProperty GroupItemSeparatorThicknessProperty;
        public static readonly BindableProperty GroupItemSeparatorCapMarginProperty;
        public static readonly BindableProperty MinItemSizeProperty;
        public static readonly BindableProperty ItemTemplateProperty;
        public static readonly BindableProperty ItemAppearanceProperty;
        public static readonly BindableProperty AutoExpandAllGroupsProperty;
        public static readonly BindableProperty MinGroupHeaderSizeProperty;
        public static readonly BindableProperty GroupHeaderSizeProperty;
        public static readonly BindableProperty GroupHeaderTemplateProperty;
        public static readonly BindableProperty GroupDescriptionProperty;
        public static readonly BindableProperty AllowGroupCollapseProperty;
        public static readonly BindableProperty GroupItemAppearanceProperty;
        /// <summary>
        /// These header and footer fields, together with IsRefreshingProperty and
        /// ScrollItemCountProperty below, hide the base fields of the same name. The static
        /// constructor assigns them the very same objects, so both names refer to one registration
        /// and one stored value.
        /// </summary>
        public static readonly new BindableProperty HeaderProperty;
        public static readonly new BindableProperty HeaderTemplateProperty;
        public static readonly new BindableProperty ShowHeaderProperty;
        public static readonly new BindableProperty FooterProperty;
        public static readonly new BindableProperty FooterTemplateProperty;
        public static readonly new BindableProperty ShowFooterProperty;
        public static readonly BindableProperty FilterStringProperty;
        public static readonly BindableProperty FilterExpressionProperty;
        internal static readonly BindableProperty FilteringUIShowModeProperty;
        public static readonly BindableProperty FilteringUITemplateProperty;
        public static readonly BindableProperty IsLoadMoreEnabledProperty;
        public static readonly BindableProperty LoadMoreCommandProperty;
        public static readonly BindableProperty IsPullToRefreshEnabledProperty;
        public static readonly BindableProperty PullToRefreshCommandProperty;
        public static readonly new BindableProperty IsRefreshingProperty;
        public static readonly BindableProperty IndicatorColorProperty;
        public static readonly BindableProperty AllowDragDropItemsProperty;
        public static readonly BindableProperty AllowDragDropSortedItemsProperty;
        public static readonly BindableProperty AllowDeselectSingleItemProperty;
        public static readonly BindableProperty SelectedItemProperty;
        public static readonly BindableProperty SelectedItemsProperty;
        public static readonly BindableProperty SelectionModeProperty;
        public static readonly BindableProperty SelectedItemTemplateProperty;
        public static readonly BindableProperty SelectedItemAppearanceProperty;

        public static readonly BindableProperty IsScrollBarVisibleProperty;
        internal static readonly BindableProperty AllowScrollsToTopProperty;
        public static readonly BindableProperty UseRippleEffectProperty;
        public static readonly BindableProperty RippleColorProperty;
        public static readonly BindableProperty RippleEffectPositionProperty;

        public static readonly BindableProperty TapCommandProperty;
        public static readonly BindableProperty TapConfirmedCommandProperty;
        public static readonly BindableProperty DoubleTapCommandProperty;
        public static readonly BindableProperty LongPressCommandProperty;

        public static readonly BindableProperty DetailFormTemplateProperty;
        public static readonly BindableProperty DetailEditFormTemplateProperty;
        public static readonly BindableProperty DetailNewItemFormTemplateProperty;

        public static readonly BindableProperty VisibleItemCountProperty;
        /// <summary>
        /// Internal key required to assign the read-only VisibleItemCount; code outside the
        /// assembly can read and bind the property but cannot set it.
        /// </summary>
        internal static readonly BindablePropertyKey VisibleItemCountPropertyKey;

        public static readonly new BindableProperty ScrollItemCountProperty;
        internal static new readonly BindablePropertyKey ScrollItemCountPropertyKey;

        /// <summary>
        /// Copies the base class's header, footer, refreshing and scroll-count registrations first,
        /// then registers the remaining properties. A property without a change callback only
        /// stores its value; the native view reads those values later through the IZenbeDor
        /// members, so such a change has no immediate effect here.
        /// </summary>
        static ZenbeDor() {
            HeaderProperty = ZenbeDorBase.HeaderProperty;
            HeaderTemplateProperty = ZenbeDorBase.HeaderTemplateProperty;
            ShowHeaderProperty = ZenbeDorBase.ShowHeaderProperty;
            FooterProperty = ZenbeDorBase.FooterProperty;
            FooterTemplateProperty = ZenbeDorBase.FooterTemplateProperty;
            ShowFooterProperty = ZenbeDorBase.ShowFooterProperty;
            IsRefreshingProperty = ZenbeDorBase.IsRefreshingProperty;
            ScrollItemCountProperty = ZenbeDorBase.ScrollItemCountProperty;
            ScrollItemCountPropertyKey = ZenbeDorBase.ScrollItemCountPropertyKey;

            var registrator = new BPRegistrar<ZenbeDor>();
            OrientationProperty = registrator.Create(nameof(Orientation), LayoutOrientation.Vertical, bindingMode: BindingMode.OneWay);
            AllowCascadeUpdateProperty = registrator.Create(nameof(AllowCascadeUpdate), ZenbeDorInitializer.AllowCascadeUpdateDefaultValue, bindingMode: BindingMode.OneWay);
            // Changing live data shaping reloads the whole source through OnItemsSourceChanged,
            // because SetDataSource takes the flag as an argument together with the source.
            AllowLiveDataShapingProperty = registrator.Create(nameof(AllowLiveDataShaping), false, (x, ov, nv) => x.OnAllowLiveDataShapingChanged(), bindingMode: BindingMode.OneWay);
            ReduceSizeToContentProperty = registrator.Create(nameof(ReduceSizeToContent), false, bindingMode: BindingMode.OneWay);
            // Every new source goes through OnItemsSourceChanged, which ignores changes until the
            // control is initialized; OnInitialized then applies the value set before that point.
            ItemsSourceProperty = registrator.Create<object>(nameof(ItemsSource), null, (x, ov, nv) => x.OnItemsSourceChanged(), bindingMode: BindingMode.OneWay);
            DisplayMemberProperty = registrator.Create<string>(nameof(DisplayMember), null, (x, ov, nv) => x.OnDisplayMemberChanged(ov, nv), bindingMode: BindingMode.OneWay);
            DisplayFormatProperty = registrator.Create<string>(nameof(DisplayFormat), null, (x, ov, nv) => x.OnDisplayFormatChanged(ov, nv), bindingMode: BindingMode.OneWay);
            ItemSizeProperty = registrator.Create(nameof(ItemSize), -1d, bindingMode: BindingMode.OneWay);
            ItemSpanSpacingProperty = registrator.Create(nameof(ItemSpanSpacing), 0d, bindingMode: BindingMode.OneWay);
            // The coerce step clamps the span count to at least 1, so 0 or -3 are stored as 1. Any
            // value above 1 switches the control to grid layout (IsGridLayout), which disables
            // moving items.
            ItemSpanCountProperty = registrator.Create(nameof(ItemSpanCount), 1, null, (x, v) => Math.Max(1, v), bindingMode: BindingMode.OneWay);
            ItemSpacingProperty = registrator.Create(nameof(ItemSpacing), 0d, bindingMode: BindingMode.OneWay);
            ItemSeparatorColorProperty = registrator.Create(nameof(ItemSeparatorColor), (Color)null, bindingMode: BindingMode.OneWay);
            ItemSeparatorThicknessProperty = registrator.Create(nameof(ItemSeparatorThickness), 0d, bindingMode: BindingMode.OneWay);
            ItemSeparatorCapMarginProperty = registrator.Create(nameof(ItemSeparatorCapMargin), Size.Zero, bindingMode: BindingMode.OneWay);
            ItemSeparatorShowBeforeGroupProperty = registrator.Create(nameof(ItemSeparatorShowBeforeGroup), false, bindingMode: BindingMode.OneWay);
            GroupItemSeparatorColorProperty = registrator.Create(nameof(GroupItemSeparatorColor), (Color)null, bindingMode: BindingMode.OneWay);
            GroupItemSeparatorThicknessProperty = registrator.Create(nameof(GroupItemSeparatorThickness), 0d, bindingMode: BindingMode.OneWay);
            GroupItemSeparatorCapMarginProperty = registrator.Create(nameof(GroupItemSeparatorCapMargin), Size.Zero, bindingMode: BindingMode.OneWay);
            MinItemSizeProperty = registrator.Create(nameof(MinItemSize), 20d, bindingMode: BindingMode.OneWay);
            // Item and group header templates share OnTemplateChanged, so replacing either one
            // re-pushes the separator values and rebuilds the native view.
            ItemTemplateProperty = registrator.Create<DataTemplate>(nameof(ItemTemplate), null, (x, ov, nv) => x.OnTemplateChanged(ov, nv), bindingMode: BindingMode.OneWay);
            ItemAppearanceProperty = registrator.Create<CollectionViewItemAppearance>(nameof(ItemAppearance), null, (x, ov, nv) => x.OnCollectionViewAppearanceChanged(ov, nv), bindingMode: BindingMode.OneWay);
            AutoExpandAllGroupsProperty = registrator.Create(nameof(AutoExpandAllGroups), true, (x, ov, nv) => x.OnAutoExpandAllGroupsChanged(), bindingMode: BindingMode.OneWay);
            MinGroupHeaderSizeProperty = registrator.Create(nameof(MinGroupHeaderSize), 20d, bindingMode: BindingMode.OneWay);
            GroupHeaderSizeProperty = registrator.Create(nameof(GroupHeaderSize), -1d, bindingMode: BindingMode.OneWay);
            GroupHeaderTemplateProperty = registrator.Create<DataTemplate>(nameof(GroupHeaderTemplate), null, (x, ov, nv) => x.OnTemplateChanged(ov, nv), bindingMode: BindingMode.OneWay);
            GroupDescriptionProperty = registrator.Create<GroupDescription>(nameof(GroupDescription), null, (x, ov, nv) => x.OnGroupDescriptionChanged(ov, nv), bindingMode: BindingMode.OneWay);
            AllowGroupCollapseProperty = registrator.Create(nameof(AllowGroupCollapse), true, bindingMode: BindingMode.OneWay);
            GroupItemAppearanceProperty = registrator.Create<CollectionViewGroupItemAppearance>(nameof(GroupItemAppearance), null, (x, ov, nv) => x.OnCollectionViewAppearanceChanged(ov, nv), bindingMode: BindingMode.OneWay);
            // Both filter properties bind two-way and forward a new value to the connector. The
            // connector's change callback, OnFilterChanged, reads string and expression back into
            // both properties and applies the filter to the data.
            FilterStringProperty = registrator.Create(nameof(FilterString), string.Empty, (x, ov, nv) => x.FilterStringConnector.FilterString = nv, bindingMode: BindingMode.TwoWay);
            FilterExpressionProperty = registrator.Create<CriteriaOperator>(nameof(FilterExpression), null, (x, ov, nv) => x.FilterStringConnector.FilterExpression = nv, bindingMode: BindingMode.TwoWay);
            FilteringUIShowModeProperty = registrator.Create(nameof(FilteringUIShowMode), PickerShowMode.Popup, bindingMode: BindingMode.OneWay);
            FilteringUITemplateProperty = registrator.Create<DataTemplate>(nameof(FilteringUITemplate), null, bindingMode: BindingMode.OneWay);
            IsLoadMoreEnabledProperty = registrator.Create(nameof(IsLoadMoreEnabled), false, bindingMode: BindingMode.OneWay);
            LoadMoreCommandProperty = registrator.Create<ICommand>(nameof(LoadMoreCommand), null, bindingMode: BindingMode.OneWay);
            IsPullToRefreshEnabledProperty = registrator.Create(nameof(IsPullToRefreshEnabled), false, bindingMode: BindingMode.OneWay);
            PullToRefreshCommandProperty = registrator.Create<ICommand>(nameof(PullToRefreshCommand), null, bindingMode: BindingMode.OneWay);
            // Indicator color changes refresh items only while load more is enabled; see
            // OnIndicatorColorChanged.
            IndicatorColorProperty = registrator.Create(nameof(IndicatorColor), DXColor.Default, (x, ov, nv) => x.OnIndicatorColorChanged(ov, nv), bindingMode: BindingMode.OneWay);
            AllowDragDropItemsProperty = registrator.Create(nameof(AllowDragDropItems), false, bindingMode: BindingMode.OneWay);
            AllowDragDropSortedItemsProperty = registrator.Create(nameof(AllowDragDropSortedItems), false, bindingMode: BindingMode.OneWay);
            AllowDeselectSingleItemProperty = registrator.Create(nameof(AllowDeselectSingleItem), false, bindingMode: BindingMode.OneWay);
            // Selection properties do not change the view themselves; they only notify the
            // selection controller, which keeps the selected-index set and raises
            // SelectionChanged.
            SelectedItemProperty = registrator.Create<object>(nameof(SelectedItem), null, (x, ov, nv) => x.selectionController.OnSelectedItemChanged(), bindingMode: BindingMode.TwoWay);
            SelectedItemsProperty = registrator.Create<IEnumerable>(nameof(SelectedItems), null, (x, ov, nv) => x.selectionController.OnSelectedItemsChanged(ov, nv), bindingMode: BindingMode.TwoWay);
            SelectionModeProperty = registrator.Create(nameof(SelectionMode), SelectionMode.None, (x, ov, nv) => x.selectionController.OnSelectionModeChanged(), bindingMode: BindingMode.OneWay);
            SelectedItemTemplateProperty = registrator.Create<DataTemplate>(nameof(SelectedItemTemplate), null, bindingMode: BindingMode.OneWay);
            SelectedItemAppearanceProperty = registrator.Create<CollectionViewSelectedItemAppearance>(nameof(SelectedItemAppearance), null, (x, ov, nv) => x.OnCollectionViewAppearanceChanged(ov, nv), bindingMode: BindingMode.OneWay);
            IsScrollBarVisibleProperty = registrator.Create(nameof(IsScrollBarVisible), true, bindingMode: BindingMode.OneWay);
            AllowScrollsToTopProperty = registrator.Create(nameof(AllowScrollsToTop), true, bindingMode: BindingMode.OneWay);
            UseRippleEffectProperty = registrator.Create(nameof(UseRippleEffect), false, bindingMode: BindingMode.OneWay);
            RippleColorProperty = registrator.Create<Color>(nameof(RippleColor), null, bindingMode: BindingMode.OneWay);
            RippleEffectPositionProperty = registrator.Create(nameof(RippleEffectPosition), RippleEffectPosition.Relative, bindingMode: BindingMode.OneWay);
            TapCommandProperty = registrator.Create<ICommand>(nameof(TapCommand), null, bindingMode: BindingMode.OneWay);
            TapConfirmedCommandProperty = registrator.Create<ICommand>(nameof(TapConfirmedCommand), null, bindingMode: BindingMode.OneWay);
            DoubleTapCommandProperty = registrator.Create<ICommand>(nameof(DoubleTapCommand), null, bindingMode: BindingMode.OneWay);
            LongPressCommandProperty = registrator.Create<ICommand>(nameof(LongPressCommand), null, bindingMode: BindingMode.OneWay);
            DetailFormTemplateProperty = registrator.Create<DataTemplate>(nameof(DetailFormTemplate), null, bindingMode: BindingMode.OneWay);
            DetailEditFormTemplateProperty = registrator.Create<DataTemplate>(nameof(DetailEditFormTemplate), null, bindingMode: BindingMode.OneWay);
            DetailNewItemFormTemplateProperty = registrator.Create<DataTemplate>(nameof(DetailNewItemFormTemplate), null, bindingMode: BindingMode.OneWay);
            // VisibleItemCount starts at 0 and is updated from DataController.VisibleRowCount by
            // UpdateVisibleItemCount whenever the source or the visible row count changes.
            VisibleItemCountPropertyKey = registrator.CreateReadOnly(nameof(VisibleItemCount), 0);
            VisibleItemCountProperty = VisibleItemCountPropertyKey.BindableProperty;
        }

        /// <summary>
        /// Gets or sets the orientation of the ZenbeDor.
        /// </summary>
        public LayoutOrientation Orientation {
            get { return (LayoutOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether visual elements should be updated as soon as they are changed, regardless of their visibility.
        /// </summary>
        public bool AllowCascadeUpdate {
            get { return (bool)GetValue(AllowCascadeUpdateProperty); }
            set { SetValue(AllowCascadeUpdateProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the ZenbeDor supports the data shaping for an underlying collection that implements the INotifyCollectionChanged interface.
        /// </summary>
        public bool AllowLiveDataShaping {
            get { return (bool)GetValue(AllowLiveDataShapingProperty); }
            set { SetValue(AllowLiveDataShapingProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether to set the width of a ZenbeDor and its containing cell to the largest width needed to fit its content horizontally.
        /// </summary>
        public bool ReduceSizeToContent {
            get { return (bool)GetValue(ReduceSizeToContentProperty); }
            set { SetValue(ReduceSizeToContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collection of objects that are used to create items of the ZenbeDor. It is a bindable property.
        /// </summary>
        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets a name of property to display a caption for items in the ZenbeDor.
        /// </summary>
        public string DisplayMember {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format string used to display a caption for items in the ZenbeDor.
        /// </summary>
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of an item in the arrangement direction.
        /// </summary>
        public double ItemSize {
            get { return (double)GetValue(ItemSizeProperty); }
            set { SetValue(ItemSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the spacing between data items.
        /// </summary>
        public double ItemSpacing {
            get { return (double)GetValue(ItemSpacingProperty); }
            set { SetValue(ItemSpacingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the spacing between data items arranged in a grid, in the direction perpendicular to the orientation.
        /// </summary>
        public double ItemSpanSpacing {
            get { return (double)GetValue(ItemSpanSpacingProperty); }
            set { SetValue(ItemSpanSpacingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of data items arranged in parallel.
        /// </summary>
        public int ItemSpanCount {
            get { return (int)GetValue(ItemSpanCountProperty); }
            set { SetValue(ItemSpanCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the item separators.
        /// </summary>
        public Color ItemSeparatorColor {
            get { return (Color)GetValue(ItemSeparatorColorProperty); }
            set { SetValue(ItemSeparatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the thickness of item separators.
        /// </summary>
        public double ItemSeparatorThickness {
            get { return (double)GetValue(ItemSeparatorThicknessProperty); }
            set { SetValue(ItemSeparatorThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the space to be added on both sides of the item separator to provide a margin around the separator.
        /// </summary>
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size ItemSeparatorCapMargin {
            get { return (Size)GetValue(ItemSeparatorCapMarginProperty); }
            set { SetValue(ItemSeparatorCapMarginProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether a separator is shown before each group header.
        /// </summary>
        public bool ItemSeparatorShowBeforeGroup {
            get { return (bool)GetValue(ItemSeparatorShowBeforeGroupProperty); }
            set { SetValue(ItemSeparatorShowBeforeGroupProperty, value); }
        }

        /// <summary>
        /// Gets or sets the group item separator color.
        /// </summary>
        public Color GroupItemSeparatorColor {
            get { return (Color)GetValue(GroupItemSeparatorColorProperty); }
            set { SetValue(GroupItemSeparatorColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the thickness of group item separators.
        /// </summary>
        public double GroupItemSeparatorThickness {
            get { return (double)GetValue(GroupItemSeparatorThicknessProperty); }
            set { SetValue(GroupItemSeparatorThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the space to be added on both sides of the group separator to
        /// provide a margin around the separator.
        /// </summary>
        [TypeConverter(typeof(SizeWithSingleValueTypeConverter))]
        public Size GroupItemSeparatorCapMargin {
            get { return (Size)GetValue(GroupItemSeparatorCapMarginProperty); }
            set { SetValue(GroupItemSeparatorCapMarginProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum size of an item in the arrangement direction.
        /// </summary>
        public double MinItemSize {
            get { return (double)GetValue(MinItemSizeProperty); }
            set { SetValue(MinItemSizeProperty, value); }
        }

        /// <summary>
        /// When this is set, GetInfoCore hands data rows the raw item as their info object; when it
        /// is null, an orientation-specific default view receives an ItemViewInfo holding the
        /// display text.
        /// </summary>
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Provides access to appearance properties for data items.
        /// </summary>
        public CollectionViewItemAppearance ItemAppearance {
            get { return (CollectionViewItemAppearance)GetValue(ItemAppearanceProperty); }
            set { SetValue(ItemAppearanceProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether to automatically expand all groups.
        /// </summary>
        public bool AutoExpandAllGroups {
            get { return (bool)GetValue(AutoExpandAllGroupsProperty); }
            set { SetValue(AutoExpandAllGroupsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum size of a group header.
        /// </summary>
        public double MinGroupHeaderSize {
            get { return (double)GetValue(MinGroupHeaderSizeProperty); }
            set { SetValue(MinGroupHeaderSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of a group header.
        /// </summary>
        public double GroupHeaderSize {
            get { return (double)GetValue(GroupHeaderSizeProperty); }
            set { SetValue(GroupHeaderSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DataTempalte to display a group item.
        /// </summary>
        public DataTemplate GroupHeaderTemplate {
            get { return (DataTemplate)GetValue(GroupHeaderTemplateProperty); }
            set { SetValue(GroupHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// A non-null value turns on grouping: GroupAndSortData puts it ahead of the sort
        /// descriptions, IsItemsSourceGrouped reports true, and the node math switches to per-group
        /// rows.
        /// </summary>
        public GroupDescription GroupDescription {
            get { return (GroupDescription)GetValue(GroupDescriptionProperty); }
            set { SetValue(GroupDescriptionProperty, value); }
        }

        /// <summary>
        /// Only ItemTap checks this flag; ExpandGroup, CollapseGroup and the all-groups methods
        /// called from code ignore it.
        /// </summary>
        public bool AllowGroupCollapse {
            get { return (bool)GetValue(AllowGroupCollapseProperty); }
            set { SetValue(AllowGroupCollapseProperty, value); }
        }

        /// <summary>
        /// Provides access to appearance properties for group items.
        /// </summary>
        public CollectionViewGroupItemAppearance GroupItemAppearance {
            get { return (CollectionViewGroupItemAppearance)GetValue(GroupItemAppearanceProperty); }
            set { SetValue(GroupItemAppearanceProperty, value); }
        }

        /// <summary>
        /// Raised by StartLoadMore after LoadMoreCommand, if any, has run.
        /// </summary>
        public event EventHandler LoadMore;
        /// <summary>
        /// A subscribed handler alone lets CanPullToRefreshExecute return true when no
        /// PullToRefreshCommand is set.
        /// </summary>
        public event EventHandler PullToRefresh;

        /// <summary>
        /// The "-ing" events can cancel the change; the matching "-ed" event is raised only when it
        /// went ahead. For the all-groups methods the handle passed is InvalidItemHandle.
        /// </summary>
        public event EventHandler<CancelItemEventArgs> GroupCollapsing;
        public event EventHandler<ItemEventArgs> GroupCollapsed;
        public event EventHandler<CancelItemEventArgs> GroupExpanding;
        public event EventHandler<ItemEventArgs> GroupExpanded;

        /// <summary>
        /// Raised from the callback handed to the selection controller in the constructor,
        /// immediately before visible items are refreshed.
        /// </summary>
        public event EventHandler<CollectionViewSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Re-exposes the base member on this type; the value is still stored and handled by the
        /// base class.
        /// </summary>
        public new object Header {
            get { return base.Header; }
            set { base.Header = value; }
        }

        public new DataTemplate HeaderTemplate {
            get { return base.HeaderTemplate; }
            set { base.HeaderTemplate = value; }
        }

        public new bool ShowHeader {
            get { return base.ShowHeader; }
            set { base.ShowHeader = value; }
        }

        public new object Footer {
            get { return base.Footer; }
            set { base.Footer = value; }
        }

        public new DataTemplate FooterTemplate {
            get { return base.FooterTemplate; }
            set { base.FooterTemplate = value; }
        }

        public new bool ShowFooter {
            get { return base.ShowFooter; }
            set { base.ShowFooter = value; }
        }

        /// <summary>
        /// Gets or sets the current filter string.
        /// </summary>
        public string FilterString {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }

        /// <summary>
        /// Gets or sets the current filter expression.
        /// </summary>
        public CriteriaOperator FilterExpression {
            get { return (CriteriaOperator)GetValue(FilterExpressionProperty); }
            set { SetValue(FilterExpressionProperty, value); }
        }

        /// <summary>
        /// Internal; reaches the filtering form only through IFilteringUIFormOwner.PickerShowMode,
        /// with popup as the default.
        /// </summary>
        internal PickerShowMode FilteringUIShowMode {
            get { return (PickerShowMode)GetValue(FilteringUIShowModeProperty); }
            set { SetValue(FilteringUIShowModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the filtering UI template.
        /// </summary>
        public DataTemplate FilteringUITemplate {
            get { return (DataTemplate)GetValue(FilteringUITemplateProperty); }
            set { SetValue(FilteringUITemplateProperty, value); }
        }

        /// <summary>
        /// Gates CanLoadMoreExecute and decides whether an IndicatorColor change refreshes the
        /// visible items.
        /// </summary>
        public bool IsLoadMoreEnabled {
            get { return (bool)GetValue(IsLoadMoreEnabledProperty); }
            set { SetValue(IsLoadMoreEnabledProperty, value); }
        }

        public ICommand LoadMoreCommand {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        public bool IsPullToRefreshEnabled {
            get { return (bool)GetValue(IsPullToRefreshEnabledProperty); }
            set { SetValue(IsPullToRefreshEnabledProperty, value); }
        }

        public ICommand PullToRefreshCommand {
            get { return (ICommand)GetValue(PullToRefreshCommandProperty); }
            set { SetValue(PullToRefreshCommandProperty, value); }
        }

        /// <summary>
        /// StartLoadMore and StartPullToRefresh set this to true; nothing in this class sets it
        /// back to false.
        /// </summary>
        public new bool IsRefreshing {
            get { return base.IsRefreshing; }
            set { base.IsRefreshing = value; }
        }

        public Color IndicatorColor {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set { SetValue(IndicatorColorProperty, value); }
        }

        /// <summary>
        /// Provides access to drag-and-drop operations. drag-and-drop operations. Set true to move items by manually dragging
        /// them. The default value is false.
        /// </summary>
        public bool AllowDragDropItems {
            get { return (bool)GetValue(AllowDragDropItemsProperty); }
            set { SetValue(AllowDragDropItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the collection should be updated after items are re-ordered via the drag & drop feature.
        /// </summary>
        public bool AllowDragDropSortedItems {
            get { return (bool)GetValue(AllowDragDropSortedItemsProperty); }
            set { SetValue(AllowDragDropSortedItemsProperty, value); }
        }

        public bool AllowDeselectSingleItem {
            get { return (bool)GetValue(AllowDeselectSingleItemProperty); }
            set { SetValue(AllowDeselectSingleItemProperty, value); }
        }

        /// <summary>
        /// Gets or sets the currently selected item.
        /// </summary>
        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Gets or sets the currently selected items in the multiple selection mode.This is a bindable property.
        /// </summary>
        public IEnumerable SelectedItems {
            get { return (IEnumerable<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public SelectionMode SelectionMode {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public DataTemplate SelectedItemTemplate {
            get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); }
            set { SetValue(SelectedItemTemplateProperty, value); }
        }

        /// <summary>
        /// Provides access to appearance properties for selected items.
        /// </summary>
        public CollectionViewSelectedItemAppearance SelectedItemAppearance {
            get { return (CollectionViewSelectedItemAppearance)GetValue(SelectedItemAppearanceProperty); }
            set { SetValue(SelectedItemAppearanceProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether to enable the scroll bar.
        /// </summary>
        public bool IsScrollBarVisible {
            get { return (bool)GetValue(IsScrollBarVisibleProperty); }
            set { SetValue(IsScrollBarVisibleProperty, value); }
        }

        /// <summary>
        /// Internal bindable flag that the native view reads through the explicit
        /// IZenbeDor.AllowScrollsToTop below.
        /// </summary>
        internal bool AllowScrollsToTop {
            get { return (bool)GetValue(AllowScrollsToTopProperty); }
            set { SetValue(AllowScrollsToTopProperty, value); }
        }

        bool IZenbeDor.AllowScrollsToTop {
            get { return AllowScrollsToTop; }
        }

        /// <summary>
        /// Gets the ZenbeDor commands. The available commands allow you to select a specified item and load/pullToRefresh more.
        /// </summary>
        public ZenbeDorCommands Commands { get; private set; }

        public bool UseRippleEffect {
            get { return (bool)GetValue(UseRippleEffectProperty); }
            set { SetValue(UseRippleEffectProperty, value); }
        }

        public Color RippleColor {
            get { return (Color)GetValue(RippleColorProperty); }
            set { SetValue(RippleColorProperty, value); }
        }

        public RippleEffectPosition RippleEffectPosition {
            get { return (RippleEffectPosition)GetValue(RippleEffectPositionProperty); }
            set { SetValue(RippleEffectPositionProperty, value); }
        }

        public ICommand TapCommand {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }

        public ICommand TapConfirmedCommand {
            get { return (ICommand)GetValue(TapConfirmedCommandProperty); }
            set { SetValue(TapConfirmedCommandProperty, value); }
        }

        public ICommand DoubleTapCommand {
            get { return (ICommand)GetValue(DoubleTapCommandProperty); }
            set { SetValue(DoubleTapCommandProperty, value); }
        }

        public ICommand LongPressCommand {
            get { return (ICommand)GetValue(LongPressCommandProperty); }
            set { SetValue(LongPressCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets a DataTemplate used to display Views To Display Record Details.
        /// </summary>
        public DataTemplate DetailFormTemplate {
            get { return (DataTemplate)GetValue(DetailFormTemplateProperty); }
            set { SetValue(DetailFormTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a DataTemplate used to display Views To Edit Record Details.
        /// </summary>
        public DataTemplate DetailEditFormTemplate {
            get { return (DataTemplate)GetValue(DetailEditFormTemplateProperty); }
            set { SetValue(DetailEditFormTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a DataTemplate used to display Views To Add New Records.
        /// </summary>
        public DataTemplate DetailNewItemFormTemplate {
            get { return (DataTemplate)GetValue(DetailNewItemFormTemplateProperty); }
            set { SetValue(DetailNewItemFormTemplateProperty, value); }
        }

        /// <summary>
        /// Gets the total number of visible items in the ZenbeDor. This is a bindable property.
        /// </summary>
        public int VisibleItemCount {
            get { return (int)GetValue(VisibleItemCountProperty); }
            // The setter writes through VisibleItemCountPropertyKey, as a read-only bindable
            // property can only be assigned with its key.
            internal set { SetValue(VisibleItemCountPropertyKey, value); }
        }

        /// <summary>
        /// Reads the base value, which UpdateVisibleItemCount refreshes through
        /// UpdateScrollItemCount; GetScrollItemCount defines what it counts.
        /// </summary>
        public new int ScrollItemCount {
            get { return base.ScrollItemCount; }
            private set { base.ScrollItemCount = value; }
        }

        /// <summary>
        /// The Obsolete attribute has its error flag set, so any compiled use fails to build; the
        /// getter throws NotSupportedException for callers that reach it another way, such as
        /// reflection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use VisibleItemCount instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
        public int ItemCount { get { throw new NotSupportedException(); } }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This property is not used anymore. The view is now updated asynchronously through Dispatcher. So, you can safely remove this property from your code. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
        public bool IsUpdateLocked { get; set; }

        #region obsolete 22.1
        /// <summary>
        /// These three only forward to their replacements; their Obsolete attributes raise compiler
        /// warnings, not errors, and EditorBrowsable.Never hides them from code completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use GetItemSourceIndex instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
        public int GetSourceItemIndex(int itemHandle) { return GetItemSourceIndex(itemHandle); }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use GetItemVisibleIndex instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
        public int GetVisibleIndexByItemHandle(int itemHandle) { return GetItemVisibleIndex(itemHandle); }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use GetGroupDisplayText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
        public string GetGroupDisplayValue(int groupRowHandle) { return GetGroupDisplayText(groupRowHandle); }
        #endregion

        /// <summary>
        /// Group header handles are negative, data row handles are not. For example, -1 gives true,
        /// 5 gives false, and InvalidItemHandle gives false despite being negative.
        /// </summary>
        public bool IsGroupHeader(int itemHandle) {
            return itemHandle < 0 && itemHandle != ZenbeDor.InvalidItemHandle;
        }
        /// <summary>
        /// Asks the data controller directly; the handle is expected to be a group header handle.
        /// </summary>
        public bool IsGroupCollapsed(int groupItemHandle) {
            return DataController.IsGroupCollapsed(groupItemHandle);
        }

        /// <summary>
        /// Number of child rows under a group handle; CorrectDropRowHandle uses it to find a
        /// group's last child.
        /// </summary>
        public int GetChildItemCount(int groupItemHandle) {
            return DataController.GetChildRowCount(groupItemHandle);
        }

        /// <summary>
        /// childIndex is zero-based within the group, so 0 gives the first child and
        /// GetChildItemCount(handle) - 1 the last.
        /// </summary>
        public int GetChildItemHandle(int groupItemHandle, int childIndex) {
            return DataController.GetChildRowHandle(groupItemHandle, childIndex);
        }

        /// <summary>
        /// With raiseEvents, a GroupExpanding handler that cancels makes the method return before
        /// anything changes, so neither the selection controller nor the view is touched. Without
        /// raiseEvents, the group expands silently.
        /// </summary>
        public void ExpandGroup(int itemHandle, bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupExpanding(itemHandle))
                    return;
                DataController.ExpandGroupRow(itemHandle);
                RaiseGroupExpanded(itemHandle);
            } else
                DataController.ExpandGroupRow(itemHandle);
            // Selected positions come from visible-row indexes, which shift when a group's rows
            // appear or vanish, so the selection controller is updated before the view refreshes.
            selectionController.OnGroupExpandCollapse();
            NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Mirrors ExpandGroup: a cancelled GroupCollapsing stops everything, and otherwise the
        /// selection controller and the visible items are refreshed after collapsing.
        /// </summary>
        public void CollapseGroup(int itemHandle, bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupCollapsing(itemHandle))
                    return;
                DataController.CollapseGroupRow(itemHandle);
                RaiseGroupCollapsed(itemHandle);
            } else
                DataController.CollapseGroupRow(itemHandle);
            selectionController.OnGroupExpandCollapse();
            NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Raises one pair of events with InvalidItemHandle as the handle instead of one pair per
        /// group, and a single cancel stops the whole expansion.
        /// </summary>
        public void ExpandAllGroups(bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupExpanding(InvalidItemHandle))
                    return;
                DataController.ExpandAllGroups();
                RaiseGroupExpanded(InvalidItemHandle);
            } else
                DataController.ExpandAllGroups();
            selectionController.OnGroupExpandCollapse();
            NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Same pattern as ExpandAllGroups: one GroupCollapsing with InvalidItemHandle can veto
        /// collapsing every group at once.
        /// </summary>
        public void CollapseAllGroups(bool raiseEvents = true) {
            if(raiseEvents) {
                if(!RaiseGroupCollapsing(InvalidItemHandle))
                    return;
                DataController.CollapseAllGroups();
                RaiseGroupCollapsed(InvalidItemHandle);
            } else
                DataController.CollapseAllGroups();
            selectionController.OnGroupExpandCollapse();
            NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Shows the filtering UI.
        /// </summary>
        public void ShowFilteringUIForm() {
            // Without a filtering template the call does nothing. The container controller is
            // created on first use and then reused for later calls.
            if(FilteringUITemplate == null)
                return;
            if(FilteringUIContainerController == null)
                FilteringUIContainerController = DynamicServices.ContainerService.CreateController(this);
            FilteringUIContainerController.Show();
        }

        public void HideSwipeItems(bool animated = true) {
            // Passes straight to the native controller; the animated flag only chooses whether the
            // swipe panel slides away or disappears at once.
            NativeViewController.HideSwipeItems(animated);
        }

        /// <summary>
        /// Only the DisplayMember field is formatted with DisplayFormat; any other field, or any
        /// field while DisplayMember is null or empty, falls back to the value's ToString. A null
        /// value yields null in both plain branches.
        /// </summary>
        internal string GetDisplayText(object value, int itemHandle, string fieldName) {
            if(fieldName != DisplayMember)
                return value?.ToString();
            if(string.IsNullOrEmpty(DisplayMember))
                return value?.ToString();
            else
                return ListViewDisplayFormatProvider.Instance.Format(value, DisplayFormat)?.ToString();
        }

        /// <summary>
        /// Gets a group title by its handle value.
        /// </summary>
        /// <param name="groupItemHandle">Item group handle.</param>
        /// <returns>Group title.</returns>
        public string GetGroupDisplayText(int groupItemHandle) {
            // Discards the coerced group value that the internal overload also returns.
            return GetGroupDisplayText(groupItemHandle, out _);
        }
        /// <summary>
        /// Returns null, with a null coerced value, when no grouping is set or the handle is not a
        /// group header. Otherwise the data controller's text may be replaced by a
        /// CustomGroupDisplayText handler.
        /// </summary>
        internal string GetGroupDisplayText(int groupItemHandle, out object coercedGroupValue) {
            if(GroupDescription == null || !IsGroupHeader(groupItemHandle)) {
                coercedGroupValue = null;
                return null;
            }
            var displayText = DataController.GetGroupDisplayValue(groupItemHandle, out coercedGroupValue);
            displayText = RaiseCustomGroupDisplayText(groupItemHandle, coercedGroupValue, displayText);
            return displayText;
        }

        /// <summary>
        /// Without handlers the controller's text passes through unchanged. Otherwise handlers can
        /// overwrite args.DisplayText, and the finally block clears the shared static args even if
        /// a handler throws.
        /// </summary>
        string RaiseCustomGroupDisplayText(int rowHandle, object value, string displayText) {
            if(CustomGroupDisplayText == null) return displayText;
            var args = CustomGroupDisplayTextArgs ?? new CustomGroupDisplayTextEventArgs();
            CustomGroupDisplayTextArgs = args;
            try {
                args.Set(rowHandle, value, displayText);
                CustomGroupDisplayText(this, args);
                return args.DisplayText;
            }
            finally {
                args.Clear();
            }
        }

        /// <summary>
        /// After the data controller re-reads the source, the filtering context is told the data
        /// update ended so it can refresh its values.
        /// </summary>
        public void RefreshData() {
            DataController.RefreshData();
            FilteringContext.NotifyEndDataUpdate();
        }

        public void RefreshItem(int itemHandle) {
            DataController.RefreshRow(itemHandle);
        }

        /// <summary>
        /// Opens the native view's update scope before the data controller's; EndUpdate closes them
        /// in reverse order, so the view resumes only after the data has settled.
        /// </summary>
        public void BeginUpdate() {
            NativeViewController.BeginUpdate();
            DataController.BeginUpdate();
        }

        /// <summary>
        /// The filtering context is notified last, after both update scopes have closed.
        /// </summary>
        public void EndUpdate() {
            DataController.EndUpdate();
            NativeViewController.EndUpdate();
            FilteringContext.NotifyEndDataUpdate();
        }

        /// <summary>
        /// The handle is converted to a header-aware visible index before the native controller is
        /// asked to scroll.
        /// </summary>
        public void ScrollTo(int itemHandle) {
            NativeViewController.ScrollTo(GetItemVisibleIndex(itemHandle), DXScrollToPosition.MakeVisible);
        }

        /// <summary>
        /// Only deletes the row in the data controller; this method does not refresh the native
        /// view itself.
        /// </summary>
        public void DeleteItem(int itemHandle) {
            DataController.DeleteRow(itemHandle);
        }

        /// <summary>
        /// Programmatic move; MoveItemCore lists the cases in which it is refused, and in those
        /// cases completion is never called.
        /// </summary>
        public void MoveItem(int fromItemHandle, int toItemHandle, Action completion, bool animate = true) {
            MoveItemCore(fromItemHandle, toItemHandle, completion, animate);
        }

        /// <summary>
        /// Reads a field by name from the row at the handle; DisplayMember text, sort comparisons
        /// and drag-drop values all come through here.
        /// </summary>
        internal object GetFieldValue(int itemHandle, string fieldName) {
            return DataController.GetCellValue(itemHandle, fieldName);
        }

        internal void SetFieldValue(int itemHandle, string fieldName, object value) {
            DataController.SetCellValue(itemHandle, fieldName, value);
        }

        /// <summary>
        /// Applies an ItemsSource set before initialization, because OnItemsSourceChanged ignores
        /// every change until IsInitialized is true.
        /// </summary>
        protected override void OnInitialized() {
            OnItemsSourceChanged();
        }
        /// <summary>
        /// The filtering UI gets the new context and the data is regrouped before the base handler
        /// runs.
        /// </summary>
        protected override void OnBindingContextChanged() {
            FilteringContext.DataControlContext = BindingContext;
            GroupAndSortData();
            base.OnBindingContextChanged();
        }
        /// <summary>
        /// Header and footer rows are ignored. A group header toggles when AllowGroupCollapse is
        /// true, and a data row goes to the selection controller with both its position and its
        /// handle. TapCommand and the Tap event then run for either kind of row, after the toggle
        /// or selection.
        /// </summary>
        internal void ItemTap(int visibleIndex) {
            if(IsHeader(visibleIndex) || IsFooter(visibleIndex))
                return;
            // The selection controller works with header-free positions, so the index is converted
            // once here and reused for the handle lookup.
            var sourceIndex = TransformVisibleIndexToSourceIndex(visibleIndex);
            var itemHandle = GetItemHandleByVisibleIndexCore(sourceIndex);
            if(IsGroupHeader(itemHandle)) {
                if(AllowGroupCollapse) {
                    if(IsGroupCollapsed(itemHandle))
                        ExpandGroup(itemHandle);
                    else
                        CollapseGroup(itemHandle);
                    NativeViewUpdateItems(false);
                }
            } else
                selectionController.Select(sourceIndex, itemHandle);
            var item = GetItem(itemHandle);
            if(TapCommand != null && TapCommand.CanExecute(item))
                TapCommand.Execute(item);
            RaiseTap(itemHandle);
        }
        /// <summary>
        /// Unlike ItemTap, it neither selects nor toggles groups; it only runs TapConfirmedCommand,
        /// when it can execute for the item, and then raises TapConfirmed.
        /// </summary>
        internal void ItemTapConfirmed(int visibleIndex) {
            if(IsHeader(visibleIndex) || IsFooter(visibleIndex))
                return;
            var itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
            var item = GetItem(itemHandle);
            if(TapConfirmedCommand != null && TapConfirmedCommand.CanExecute(item))
                TapConfirmedCommand.Execute(item);
            RaiseTapConfirmed(itemHandle);
        }
        /// <summary>
        /// Same pattern as ItemTapConfirmed: header and footer rows are skipped, the command runs
        /// first if it can execute, then the DoubleTap event.
        /// </summary>
        internal void ItemDoubleTap(int visibleIndex) {
            if(IsHeader(visibleIndex) || IsFooter(visibleIndex))
                return;
            var itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
            var item = GetItem(itemHandle);
            if(DoubleTapCommand != null && DoubleTapCommand.CanExecute(item))
                DoubleTapCommand.Execute(item);
            RaiseDoubleTap(itemHandle);
        }
        /// <summary>
        /// Runs LongPressCommand when it can execute for the item, then raises LongPress; header
        /// and footer rows are ignored.
        /// </summary>
        internal void ItemLongPress(int visibleIndex) {
            if(IsHeader(visibleIndex) || IsFooter(visibleIndex))
                return;
            var itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
            var item = GetItem(itemHandle);
            if(LongPressCommand != null && LongPressCommand.CanExecute(item))
                LongPressCommand.Execute(item);
            RaiseLongPress(itemHandle);
        }
        /// <summary>
        /// Created on first use and reused for every swipe raise.
        /// </summary>
        SwipeItemShowingEventArgs SwipeItemShowingEventArgs => swipeItemShowingEventArgs ?? (swipeItemShowingEventArgs = new SwipeItemShowingEventArgs());
        SwipeItemShowingEventArgs swipeItemShowingEventArgs;
        public event EventHandler<SwipeItemShowingEventArgs> SwipeItemShowing;
        /// <summary>
        /// Returns true with no handlers. Otherwise the cached args carry the swipe item, handle,
        /// item and side, and a handler setting Cancel returns false to hide the swipe item. The
        /// args are cleared in finally.
        /// </summary>
        internal bool RaiseSwipeItemShowing(SwipeItemBase swipeItem, int visibleIndex, bool isStartSwipeItem) {
            if(SwipeItemShowing == null) return true;
            try {
                int itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
                SwipeItemShowingEventArgs.Set(swipeItem, itemHandle, GetItem(itemHandle), isStartSwipeItem);
                SwipeItemShowing(this, SwipeItemShowingEventArgs);
                return !SwipeItemShowingEventArgs.Cancel;
            } finally {
                SwipeItemShowingEventArgs.Clear();
            }
        }
        /// <summary>
        /// Used for item, group and selected appearances. The old object is removed from the
        /// logical children and detached, the new one is added and attached to this control, and
        /// then visible items are refreshed.
        /// </summary>
        void OnCollectionViewAppearanceChanged(CollectionViewItemAppearance oldValue, CollectionViewItemAppearance newValue) {
            if(oldValue != null) LogicalChildrenCore.Remove(oldValue);
            if(newValue != null) LogicalChildrenCore.Add(newValue);
            (oldValue as IAppearanceElement)?.Detach();
            (newValue as IAppearanceElement)?.Attach(this);
            NativeViewUpdateItems(false);
        }
        /// <summary>
        /// Classifies by handle through IsGroupHeader, so InvalidItemHandle counts as a data item.
        /// </summary>
        DataItemType GetItemType(int index) {
            var itemHandle = GetItemHandleByVisibleIndex(index);
            if(IsGroupHeader(itemHandle))
                return DataItemType.GroupItem;
            return DataItemType.DataItem;
        }
        /// <summary>
        /// A data row's view type depends on whether its index, without the header row, is in the
        /// current selection. The native view then uses the selected template and appearance for it.
        /// </summary>
        protected override ItemViewType GetItemViewTypeByIndex(int visibleIndex) {
            var itemType = GetItemType(visibleIndex);
            switch(itemType) {
                case DataItemType.DataItem:
                    if(!SelectedIndexes.Contains(TransformVisibleIndexToSourceIndex(visibleIndex)))
                        return ItemViewType.Item;
                    return ItemViewType.SelectedItem;
                case DataItemType.GroupItem:
                    return ItemViewType.Group;
            }
            // Reached only for an item type outside the two handled cases, which then renders as a
            // plain item.
            return ItemViewType.Item;
        }
        /// <summary>
        /// Group rows use GroupHeaderTemplate or the orientation default. Selected rows prefer
        /// SelectedItemTemplate, then ItemTemplate, then the default, and set
        /// isSelectedItemTemplate only when SelectedItemTemplate itself is used. A selected row
        /// with only ItemTemplate set gets ItemTemplate and false.
        /// </summary>
        DataTemplate GetTemplate(int visibleIndex, out bool isSelectedItemTemplate) {
            var itemViewType = GetViewTypeByIndex(visibleIndex);
            isSelectedItemTemplate = false;
            switch(itemViewType) {
                case ItemViewType.Group:
                    return GroupHeaderTemplate ?? ActualDefaultGroupItemTemplate;
                case ItemViewType.Item:
                    return ItemTemplate ?? ActualDefaultItemTemplate;
                case ItemViewType.SelectedItem:
                    if(SelectedItemTemplate != null)
                        isSelectedItemTemplate = true;
                    return SelectedItemTemplate ?? ItemTemplate ?? ActualDefaultItemTemplate;
            }
            return ItemTemplate ?? ActualDefaultItemTemplate;
        }
        /// <summary>
        /// Reloads everything inside one BeginUpdate/EndUpdate pair. The source goes into the data
        /// controller first, then counts are updated, the data is regrouped and the view rebuilt.
        /// The selection controller and the filtering context are notified only after EndUpdate,
        /// against the finished data.
        /// </summary>
        void OnItemsSourceChanged() {
            if(!IsInitialized)
                return;
            BeginUpdate();
            DataController.SetDataSource(ItemsSource, AllowLiveDataShaping);
            UpdateVisibleItemCount();
            // Must follow SetDataSource, because GroupAndSortData looks up field types among the
            // new source's columns.
            GroupAndSortData();
            NativeViewRebuild(false);
            EndUpdate();
            selectionController.OnItemsSourceChanged();
            FilteringContext.NotifyItemsSourceChanged();
        }
        void OnAllowLiveDataShapingChanged() {
            OnItemsSourceChanged();
        }
        /// <summary>
        /// Pushes the flag to the data controller. The constructor copies the default by hand,
        /// since this callback runs only on a change.
        /// </summary>
        void OnAutoExpandAllGroupsChanged() {
            DataController.AutoExpandAllGroups = AutoExpandAllGroups;
        }
        /// <summary>
        /// Separator color and thickness are pushed to the handler again before the rebuild, so the
        /// new templates get the current separator values.
        /// </summary>
        void OnTemplateChanged(DataTemplate oldTemplate, DataTemplate newTemplate) {
            Handler?.UpdateValue(nameof(ItemSeparatorColor));
            Handler?.UpdateValue(nameof(ItemSeparatorThickness));
            Handler?.UpdateValue(nameof(GroupItemSeparatorColor));
            Handler?.UpdateValue(nameof(GroupItemSeparatorThickness));
            NativeViewRebuild(false);
        }
        void OnItemsLayoutPropertyChanged(object sender, PropertyChangedEventArgs e) {
            Handler?.UpdateValue("ItemsLayout");
        }
        /// <summary>
        /// Refreshes items only while load more is enabled; otherwise the new color shows up at the
        /// next refresh of the items.
        /// </summary>
        void OnIndicatorColorChanged(Color oldValue, Color newValue) {
            if(IsLoadMoreEnabled) NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Sets IsRefreshing before running LoadMoreCommand with a null parameter and then raising
        /// LoadMore, so both already see the refreshing state.
        /// </summary>
        internal void StartLoadMore() {
            IsRefreshing = true;
            LoadMoreCommand?.Execute(null);
            RaiseLoadMore();
        }
        /// <summary>
        /// Same order as StartLoadMore: refreshing flag first, then PullToRefreshCommand, then the
        /// PullToRefresh event.
        /// </summary>
        internal void StartPullToRefresh() {
            IsRefreshing = true;
            PullToRefreshCommand?.Execute(null);
            RaisePullToRefresh();
        }

        /// <summary>
        /// True when load more is enabled and either no command is set or the command's
        /// CanExecute(null) is true. So enabled with no command gives true, while disabled always
        /// gives false.
        /// </summary>
        internal bool CanLoadMoreExecute() {
            if(IsLoadMoreEnabled && LoadMoreCommand == null) return true;
            return IsLoadMoreEnabled && LoadMoreCommand != null && LoadMoreCommand.CanExecute(null);
        }
        /// <summary>
        /// Stricter than load more: with no command, it is true only if a PullToRefresh handler is
        /// attached; with a command, CanExecute(null) decides. Enabled with neither command nor
        /// handler gives false.
        /// </summary>
        internal bool CanPullToRefreshExecute() {
            if(IsPullToRefreshEnabled && PullToRefreshCommand == null && PullToRefresh != null) return true;
            return IsPullToRefreshEnabled && PullToRefreshCommand != null && PullToRefreshCommand.CanExecute(null);
        }

        /// <summary>
        /// Only refreshes items; GetInfoCore recomputes the text from DisplayMember and
        /// DisplayFormat each time it builds an info object.
        /// </summary>
        void OnDisplayMemberChanged(string oldValue, string newValue) {
            NativeViewUpdateItems(false);
        }
        void OnDisplayFormatChanged(string oldValue, string newValue) {
            NativeViewUpdateItems(false);
        }
        /// <summary>
        /// Moves the logical-child link and the property-change subscription from the old
        /// description to the new one, so edits to the new description regroup the data. It then
        /// regroups and rebuilds the native view.
        /// </summary>
        void OnGroupDescriptionChanged(GroupDescription oldValue, GroupDescription newValue) {
            if(oldValue != null) {
                LogicalChildrenCore.Remove(oldValue);
                oldValue.PropertyChanged -= OnGroupOrSortDescriptionPropertyChanged;
            }
            if(newValue != null) {
                LogicalChildrenCore.Add(newValue);
                GroupDescription.PropertyChanged += OnGroupOrSortDescriptionPropertyChanged;
            }
            GroupAndSortData();
            NativeViewRebuild(false);
        }
        /// <summary>
        /// Each new sort description becomes a logical child and is watched for property changes.
        /// Unlike a group change, only the data is re-sorted here and the native view is not
        /// rebuilt.
        /// </summary>
        void OnSortDescriptionAdded(object sender, DXObservableCollectionChangedEventArgs<SortDescription> e) {
            e.Items.ForEach(x => {
                LogicalChildrenCore.Add(x);
                x.PropertyChanged += OnGroupOrSortDescriptionPropertyChanged;
            });
            GroupAndSortData();
        }
        /// <summary>
        /// Unsubscribes and removes each description before re-sorting, so a removed description no
        /// longer triggers regrouping.
        /// </summary>
        void OnSortDescriptionRemoved(object sender, DXObservableCollectionChangedEventArgs<SortDescription> e) {
            e.Items.ForEach(x => {
                x.PropertyChanged -= OnGroupOrSortDescriptionPropertyChanged;
                LogicalChildrenCore.Remove(x);
            });
            GroupAndSortData();
        }
        /// <summary>
        /// Only field name, display format, sort order and "GroupInterval" changes regroup; any
        /// other property change on a description is ignored.
        /// </summary>
        void OnGroupOrSortDescriptionPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch(e.PropertyName) {
                case nameof(GroupDescription.FieldName):
                case nameof(GroupDescription.DisplayFormat):
                case nameof(GroupDescription.SortOrder):
                case "GroupInterval":
                    GroupAndSortData();
                    break;
            }
        }
        /// <summary>
        /// Resolves each description's FieldType from the data controller's column info, which is
        /// null when no column has that field name. It then passes the list to the data controller
        /// and tells the selection controller that positions may have moved.
        /// </summary>
        void GroupAndSortData() {
            if(GroupDescription != null)
                GroupDescription.FieldType = DataController.GetDataColumnInfo(GroupDescription.FieldName)?.GetDataType();
            foreach(var sortDescription in SortDescriptions)
                sortDescription.FieldType = DataController.GetDataColumnInfo(sortDescription.FieldName)?.GetDataType();
            // The group description is inserted at index 0, ahead of every sort description.
            var descriptions = SortDescriptions.OfType<SortDescriptionBase>().ToList();
            if(GroupDescription != null)
                descriptions.Insert(0, GroupDescription);
            DataController.GroupAndSortData(descriptions);
            selectionController.OnGroupSort();
        }

        /// <summary>
        /// Created on first access with a client bound to this control; several callers use it
        /// before any filtering UI exists.
        /// </summary>
        public FilteringUIContext FilteringContext {
            get {
                if(filteringContext == null)
                    filteringContext = new FilteringUIContext(CreateFilteringUIContextClient(), this);
                return filteringContext;
            }
        }
        FilteringUIContextClient CreateFilteringUIContextClient() {
            // The client reads and writes FilterExpression through delegates, builds columns on
            // demand by field name, and runs its callbacks through this control's Dispatcher.
            return new FilteringUIContextClient(() => FilterExpression, x => FilterExpression = x, propertyName => CreateFilteringColumn(propertyName), x => Dispatcher.Dispatch(x));
        }
        /// <summary>
        /// Returns null for a field name the data controller does not know. Otherwise the column
        /// formats values with GetDisplayText and InvalidItemHandle, always rounds date-time
        /// filters, loads unique values with counts asynchronously, and computes each requested
        /// summary through the data controller.
        /// </summary>
        FilteringColumn CreateFilteringColumn(string fieldName) {
            var dc = DataController.GetDataColumnInfo(fieldName);
            if(dc == null)
                return null;
            Func<bool> getRoundDateTimeFilter = () => true;
            return new FilteringColumn(dc.Name, dc.Type, -1, DataFilterMode.Value, true, getRoundDateTimeFilter,
                x => GetDisplayText(x, ZenbeDor.InvalidItemHandle, dc.Name), () => FilterRestrictions.All(), () => null,
                async (filter, forceIsColumnFiltered, countsIncludeMode, throttleMode) => {
                    var roundDateTimeFilter = getRoundDateTimeFilter();
                    return (await DataController.GetUniqueColumnValuesWithCounts(dc.Name, ColumnValuesArgumentsHelper.CreateColumnValuesArgs(dc.Name, FilteringContext, filter, forceIsColumnFiltered, roundDateTimeFilter),
                    countsIncludeMode == CountsIncludeMode.IncludeSiblings, throttleMode == FilterValuesThrottleMode.Delay));
                }
            , () => null, summaries => summaries.Select(x => (object)DataController.GetSummaryValue(dc.Name, x.SummaryType, ColumnValuesArgumentsHelper.GetColumnValuesArgs(x.Filter, true, true, true), x.IgnoreNulls)).ToArray(), () => null);
        }
        /// <summary>
        /// Copies the connector's string and expression into both bindable properties, applies the
        /// filter to the data, then rebuilds the native view.
        /// </summary>
        void OnFilterChanged() {
            FilterString = FilterStringConnector.FilterString;
            FilterExpression = FilterStringConnector.FilterExpression;
            UpdateFilter();
            NativeViewRebuild(false);
        }
        /// <summary>
        /// The filtering context is updated before the data controller filters, and the selection
        /// controller is notified before listeners hear that the filter changed.
        /// </summary>
        void UpdateFilter() {
            FilteringContext.SetFilter();
            DataController.SetFilter(FilterExpression, true);
            selectionController.OnFilter();
            FilteringContext.NotifyFilterChanged();
        }
        #region IZenbeDor
        /// <summary>
        /// Background, separator colors and thicknesses, indicator and ripple colors come from
        /// ActualAppearance, not from the bindable properties directly; sizes, spacings and flags
        /// are passed straight through.
        /// </summary>
        Color IZenbeDor.BackgroundColor { get => ActualAppearance.BackgroundColor; }
        bool IZenbeDor.IsEnabled { get => IsEnabled; }
        LayoutOrientation IZenbeDor.Orientation { get => Orientation; }
        bool IZenbeDor.AllowCascadeUpdate { get => AllowCascadeUpdate; }
        bool IZenbeDor.ReduceSizeToContent { get => ReduceSizeToContent; }
        bool IZenbeDor.IsScrollBarVisible { get => IsScrollBarVisible; }
        double IZenbeDor.MinItemSize { get => MinItemSize; }
        double IZenbeDor.ItemSize { get => ItemSize; }
        double IZenbeDor.ItemSpacing { get => ItemSpacing; }
        int IZenbeDor.ItemSpanCount { get => ItemSpanCount; }
        double IZenbeDor.ItemSpanSpacing { get => ItemSpanSpacing; }
        bool IZenbeDor.ItemSeparatorShowBeforeGroup { get => ItemSeparatorShowBeforeGroup; }
        Color IZenbeDor.ItemSeparatorColor { get => ActualAppearance.ItemSeparatorColor; }
        double IZenbeDor.ItemSeparatorThickness { get => ActualAppearance.ItemSeparatorThickness; }
        Size IZenbeDor.ItemSeparatorCapMargin { get => ItemSeparatorCapMargin; }
        Color IZenbeDor.GroupItemSeparatorColor { get => ActualAppearance.GroupItemSeparatorColor; }
        double IZenbeDor.GroupItemSeparatorThickness { get => ActualAppearance.GroupItemSeparatorThickness; }
        Size IZenbeDor.GroupItemSeparatorCapMargin { get => GroupItemSeparatorCapMargin; }
        double IZenbeDor.MinGroupHeaderSize { get => MinGroupHeaderSize; }
        double IZenbeDor.GroupHeaderSize { get => GroupHeaderSize; }
        Color IZenbeDor.IndicatorColor { get => ActualAppearance.IndicatorColor; }
        bool IZenbeDor.IsRefreshing { get => IsRefreshing; }
        bool IZenbeDor.IsPullToRefreshEnabled { get => IsPullToRefreshEnabled; }
        bool IZenbeDor.IsLoadMoreEnabled { get => IsLoadMoreEnabled; }
        bool IZenbeDor.UseRippleEffect { get => UseRippleEffect; }
        Color IZenbeDor.RippleColor { get => ActualAppearance.RippleColor; }
        RippleEffectPosition IZenbeDor.RippleEffectPosition { get => RippleEffectPosition; }

        bool IZenbeDor.IsGridLayout { get => IsGridLayout; }
        /// <summary>
        /// Grouping is judged only by a set GroupDescription, not by what the data contains.
        /// </summary>
        bool IZenbeDor.IsItemsSourceGrouped { get => GroupDescription != null; }

        ItemViewType IZenbeDor.GetViewTypeByIndex(int visibleIndex) {
            return GetViewTypeByIndex(visibleIndex);
        }
        /// <summary>
        /// When the chosen template is a DataTemplateSelector, it is resolved against the same info
        /// object that GetInfo returns for that index, with this control as the container.
        /// </summary>
        DataTemplate IZenbeDor.GetTemplate(int visibleIndex, out bool isSelectedItemTemplate) {
            var template = GetTemplate(visibleIndex, out bool isSelectedItemTemplateValue);
            isSelectedItemTemplate = isSelectedItemTemplateValue;
            var info = GetInfoCore(visibleIndex);
            return template is DataTemplateSelector selector ? selector.SelectTemplate(info, this) : template;
        }
        /// <summary>
        /// Only info objects of the ElementViewInfo type have their appearance refreshed from
        /// ActualAppearance for the row's view type; raw items pass through unchanged.
        /// </summary>
        object IZenbeDor.GetInfo(int visibleIndex, bool updateInfo) {
            var info = GetInfoCore(visibleIndex);
            if(info is ElementViewInfo elementViewInfo)
                elementViewInfo.UpdateAppearance(ActualAppearance, GetViewTypeByIndex(visibleIndex));
            return info;
        }
        bool IZenbeDor.IsItem(int index) {
            return IsItem(index);
        }
        /// <summary>
        /// NodeCount already includes the header and footer, so with the footer shown and NodeCount
        /// 6, node 5 is the footer.
        /// </summary>
        bool IsFooterNode(int node) {
            return ActualShowFooter && node >= NodeCount - 1;
        }
        /// <summary>
        /// A data row with ItemTemplate set returns the raw item; otherwise it returns an
        /// ItemViewInfo holding the DisplayMember text, or the item's ToString when DisplayMember
        /// is empty. A group row builds a GroupInfo, returned as is for a GroupHeaderTemplate or
        /// wrapped in GroupItemViewInfo for the default view.
        /// </summary>
        protected object GetInfoCore(int visibleIndex) {
            var itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
            var rowHandle = GetItemHandleByVisibleIndex(visibleIndex);
            var item = GetItem(rowHandle);
            switch(GetItemType(visibleIndex)) {
                case DataItemType.DataItem:
                    if(ItemTemplate != null)
                        return item;
                    if(string.IsNullOrEmpty(DisplayMember))
                        return new ItemViewInfo(item, item?.ToString(), itemHandle);
                    else {
                        var fieldValue = GetFieldValue(itemHandle, DisplayMember);
                        var displayText = GetDisplayText(fieldValue, itemHandle, DisplayMember);
                        return new ItemViewInfo(item, displayText, itemHandle);
                    }
                case DataItemType.GroupItem:
                    var groupFieldValueText = GetGroupDisplayText(itemHandle, out object groupValue);
                    var groupCaption = GroupDescription.DisplayFormat;
                    var fieldName = SplitStringHelper.SplitPascalCaseString(GroupDescription.FieldName);
                    string headerText = "";
                    // With no DisplayFormat on the group description, the header text combines the
                    // field name and the group value text through the provider's group caption
                    // format. Otherwise the group's own format is applied to the coerced group
                    // value.
                    if(String.IsNullOrEmpty(groupCaption))
                        headerText = string.Format(ListViewDisplayFormatProvider.Instance.GroupCaptionDisplayFormat, fieldName, groupFieldValueText);
                    else
                        headerText = ListViewDisplayFormatProvider.Instance.GetDisplayText(groupCaption, groupValue);
                    var isCollapsed = IsGroupCollapsed(itemHandle);
                    // The group interval is read through the IDataGrid.IColumn view of the group
                    // description.
                    var groupInfo = CreateGroupInfo(itemHandle, fieldName, groupValue, groupFieldValueText, headerText, isCollapsed, ((IDataGrid.IColumn)GroupDescription).GroupInterval);
                    if(GroupHeaderTemplate != null)
                        return groupInfo;
                    return new GroupItemViewInfo(groupInfo);
            }
            return null;
        }
        /// <summary>
        /// A protected internal virtual hook: a subclass can override it to return its own
        /// GroupInfo built from the same values.
        /// </summary>
        protected internal virtual GroupInfo CreateGroupInfo(int itemHandle, string groupCaption, object groupValue, string groupValueText, string headerText, bool isCollapsed, DataGroupInterval groupInterval) {
            return new GroupInfo(this, itemHandle, groupCaption, groupValue, groupValueText, headerText, isCollapsed, groupInterval);
        }

        bool IZenbeDor.CanDropItem(int sourceIndex, int targetIndex) {
            return CanDropItem(sourceIndex, targetIndex);
        }
        bool IZenbeDor.CanDragItem(int sourceIndex) {
            return CanDragItem(sourceIndex);
        }
        void IZenbeDor.Drop(int sourceIndex, int targetIndex) {
            Drop(sourceIndex, targetIndex);
        }

        void IZenbeDor.ItemTap(int visibleIndex) {
            ItemTap(visibleIndex);
        }
        void IZenbeDor.ItemTapConfirmed(int visibleIndex) {
            ItemTapConfirmed(visibleIndex);
        }
        void IZenbeDor.ItemDoubleTap(int visibleIndex) {
            ItemDoubleTap(visibleIndex);
        }
        void IZenbeDor.ItemLongPress(int visibleIndex) {
            ItemLongPress(visibleIndex);
        }

        bool IZenbeDor.CanLoadMoreExecute() {
            return CanLoadMoreExecute();
        }
        bool IZenbeDor.CanPullToRefreshExecute() {
            return CanPullToRefreshExecute();
        }
        void IZenbeDor.StartLoadMore() {
            StartLoadMore();
        }
        void IZenbeDor.StartPullToRefresh() {
            StartPullToRefresh();
        }
        bool IZenbeDor.RaiseSwipeItemShowing(ISwipeItem swipeItem, int visibleIndex, bool v) {
            return RaiseSwipeItemShowing((SwipeItemBase)swipeItem, visibleIndex, v);
        }
        /// <summary>
        /// Internal; read by RaiseCustomGroupDisplayText, which skips all argument work when it has
        /// no handlers.
        /// </summary>
        internal event EventHandler<CustomGroupDisplayTextEventArgs> CustomGroupDisplayText;

        /// <summary>
        /// Passes visible indexes through; RaiseScrolled converts the first and last ones to item
        /// handles for the event.
        /// </summary>
        void IZenbeDor.RaiseScrolled(double delta, double offset, int firstVisibleItemIndex, int lastVisibleItemIndex, double viewport, double extent) {
            RaiseScrolled(delta, offset, firstVisibleItemIndex, lastVisibleItemIndex, viewport, extent);
        }
        int IZenbeDor.NodeCount => NodeCount;
        /// <summary>
        /// Adds one node each for a shown header and footer to the data node count.
        /// </summary>
        int NodeCount => CalculateNodeCount() + (ActualShowHeader ? 1 : 0) + (ActualShowFooter ? 1 : 0);
        /// <summary>
        /// With one span each visible row is a node. Ungrouped grids pack rows, so 10 rows at span
        /// 3 give ceil(10/3) = 4 nodes. Grouped grids give each group header its own node and pack
        /// each expanded group separately: 5 children at span 2 give 1 + 3 nodes, and a collapsed
        /// group gives 1.
        /// </summary>
        int CalculateNodeCount() {
            var itemSpanCount = ItemSpanCount;
            if(itemSpanCount == 1)
                return DataController.VisibleRowCount;
            if(GroupDescription == null)
                return (int)Math.Ceiling((double)DataController.VisibleRowCount / itemSpanCount);
            else {
                var nodeCount = 0;
                foreach(var groupInfo in DataController.GroupInfo) {
                    nodeCount++;
                    if(groupInfo.Expanded)
                        nodeCount += (int)Math.Ceiling((double)groupInfo.ChildControllerRowCount / itemSpanCount);
                }
                return nodeCount;
            }
        }
        /// <summary>
        /// Header and footer map to the first and last node; other indexes are converted to
        /// header-free positions, computed, and converted back.
        /// </summary>
        int IZenbeDor.CalculateNodePosition(int visibleIndex) {
            if(IsHeader(visibleIndex))
                return 0;
            if(IsFooter(visibleIndex))
                return NodeCount - 1;
            return TransformSourceIndexToVisibleIndex(CalculateNodePosition(TransformVisibleIndexToSourceIndex(visibleIndex)));
        }
        /// <summary>
        /// Ungrouped: floor(index / span), so index 7 at span 3 is node 2. Grouped: preceding
        /// groups add 1 when collapsed, or rows + 1 when expanded, and the row's own group adds
        /// ceil(offset / span). For example, with a header at 0 and span 2, index 3 has offset 3,
        /// giving node ceil(3/2) = 2.
        /// </summary>
        int CalculateNodePosition(int itemVisibleIndex) {
            var itemSpanCount = ItemSpanCount;
            if(itemSpanCount == 1)
                return itemVisibleIndex;
            if(GroupDescription == null)
                return (int)Math.Floor((double)itemVisibleIndex / itemSpanCount);
            else {
                var itemHandle = GetItemHandleByVisibleIndexCore(itemVisibleIndex);
                var groupHandle = IsGroupHeader(itemHandle) ? itemHandle : DataController.GetParentRowHandle(itemHandle);
                var groupVisibleIndex = GetItemVisibleIndexCore(groupHandle);
                var groupItemVisibleIndex = itemVisibleIndex - groupVisibleIndex;
                var nodePosition = 0;
                foreach(var groupInfo in DataController.GroupInfo) {
                    if(!groupInfo.Expanded && groupInfo.Handle != groupHandle) {
                        nodePosition++;
                        continue;
                    }
                    if(groupInfo.Handle == groupHandle) {
                        nodePosition += (int)Math.Ceiling((double)groupItemVisibleIndex / itemSpanCount);
                        return nodePosition;
                    }
                    nodePosition += (int)Math.Ceiling((double)groupInfo.ChildControllerRowCount / itemSpanCount);
                    nodePosition++;
                }
                // Reached only when no group matched; returns the index of the last node counted.
                return nodePosition - 1;
            }
        }
        /// <summary>
        /// Returns the first visible index sharing the item's grid row; header and footer each form
        /// a node of their own.
        /// </summary>
        int IZenbeDor.GetStartVisibleIndexInNodeByItem(int visibleIndex) {
            if(IsHeader(visibleIndex))
                return 0;
            if(IsFooter(visibleIndex))
                return GetScrollItemCount() - 1;
            return TransformSourceIndexToVisibleIndex(GetStartVisibleIndexInNodeByItem(TransformVisibleIndexToSourceIndex(visibleIndex)));
        }
        /// <summary>
        /// Ungrouped, index 7 at span 3 starts at floor(7/3)*3 = 6. Grouped rows are packed from
        /// the group header: with a header at 4 and span 2, index 8 is child 3 and starts at 4 + 1
        /// + 2 = 7. A group header starts its own node.
        /// </summary>
        int GetStartVisibleIndexInNodeByItem(int itemVisibleIndex) {
            var itemSpanCount = ItemSpanCount;
            if(itemSpanCount == 1)
                return itemVisibleIndex;
            if(GroupDescription == null)
                return (int)Math.Floor((double)itemVisibleIndex / itemSpanCount) * itemSpanCount;
            else {
                var itemHandle = GetItemHandleByVisibleIndexCore(itemVisibleIndex);
                if(IsGroupHeader(itemHandle))
                    return itemVisibleIndex;
                var groupHandle = DataController.GetParentRowHandle(itemHandle);
                var groupVisibleIndex = GetItemVisibleIndexCore(groupHandle);
                var groupItemVisibleIndex = itemVisibleIndex - groupVisibleIndex - 1;
                return groupVisibleIndex + 1 + (int)Math.Floor((double)groupItemVisibleIndex / itemSpanCount) * itemSpanCount;
            }
        }

        int IZenbeDor.GetEndVisibleIndexInNodeByItem(int visibleIndex) {
            if(IsHeader(visibleIndex))
                return 0;
            if(IsFooter(visibleIndex))
                return GetScrollItemCount() - 1;
            return TransformSourceIndexToVisibleIndex(GetEndVisibleIndexInNodeByItem(TransformVisibleIndexToSourceIndex(visibleIndex)));
        }
        /// <summary>
        /// The end is clamped to the last row or the last child. Ungrouped, 10 rows at span 3 and
        /// index 9 give min(11, 9) = 9. Grouped, with a header at 4, 3 children, span 2 and index 7
        /// (child 2): min(3, 2) = 2, so the end is 4 + 1 + 2 = 7.
        /// </summary>
        int GetEndVisibleIndexInNodeByItem(int itemVisibleIndex) {
            var itemSpanCount = ItemSpanCount;
            if(itemSpanCount == 1)
                return itemVisibleIndex;
            if(GroupDescription == null)
                return Math.Min((int)Math.Floor((double)itemVisibleIndex / itemSpanCount) * itemSpanCount + itemSpanCount - 1, DataController.VisibleRowCount - 1);
            else {
                var itemHandle = GetItemHandleByVisibleIndexCore(itemVisibleIndex);
                if(IsGroupHeader(itemHandle))
                    return itemVisibleIndex;
                var groupHandle = DataController.GetParentRowHandle(itemHandle);
                var groupVisibleIndex = GetItemVisibleIndexCore(groupHandle);
                var groupItemVisibleIndex = itemVisibleIndex - groupVisibleIndex - 1;
                var childCount = DataController.GetChildRowCount(groupHandle);
                return groupVisibleIndex + 1 + Math.Min((int)Math.Floor((double)groupItemVisibleIndex / itemSpanCount) * itemSpanCount + itemSpanCount - 1, childCount - 1);
            }
        }

        /// <summary>
        /// Maps a node position to its first visible index, handling header and footer nodes before
        /// converting to header-free positions.
        /// </summary>
        int IZenbeDor.GetStartVisibleIndexInNode(int nodePosition) {
            if(IsHeader(nodePosition))
                return nodePosition;
            if(IsFooterNode(nodePosition))
                return GetScrollItemCount() - 1;
            return TransformSourceIndexToVisibleIndex(GetStartVisibleIndexInNode(TransformVisibleIndexToSourceIndex(nodePosition)));
        }
        /// <summary>
        /// Walks the groups, counting one node per header plus ceil(children / span) per expanded
        /// group. For example, a header at node 0 with 5 children at span 2 covers nodes 1 to 3, so
        /// node 2 maps to child offset (2 - 0 - 1) * 2 = 2, the third child. Returns 0 past the
        /// last group.
        /// </summary>
        int GetStartVisibleIndexInNode(int nodePosition) {
            var itemSpanCount = ItemSpanCount;
            if(itemSpanCount == 1)
                return nodePosition;
            if(GroupDescription == null)
                return nodePosition * itemSpanCount;
            else {
                var counter = 0;
                foreach(var groupInfo in DataController.GroupInfo) {
                    if(nodePosition == counter)
                        return GetItemVisibleIndexCore(groupInfo.Handle);
                    if(!groupInfo.Expanded) {
                        counter++;
                        continue;
                    }
                    counter++;
                    var nodeCount = (int)Math.Ceiling((double)groupInfo.ChildControllerRowCount / itemSpanCount);
                    counter += nodeCount;
                    if(counter > nodePosition) {
                        var prevCounter = counter - nodeCount - 1;
                        if(nodePosition == prevCounter)
                            return GetItemVisibleIndexCore(groupInfo.Handle);
                        var itemVisibleIndex = (nodePosition - prevCounter - 1) * itemSpanCount;
                        return GetItemVisibleIndexCore(groupInfo.Handle) + itemVisibleIndex + 1;
                    }
                }
                return 0;
            }
        }

        int IZenbeDor.GetItemHandleByVisibleIndex(int visibleIndex) {
            return GetItemHandleByVisibleIndex(visibleIndex);
        }
        object IZenbeDor.GetItem(int itemHandle) {
            return GetItem(itemHandle);
        }
        #endregion
        /// <summary>
        /// Set while a programmatic move animates, so a second MoveItem call is ignored until the
        /// first completes.
        /// </summary>
        bool areRowsMoving;
        /// <summary>
        /// Refused in grid layout, for identical handles, while another move runs, for group
        /// headers, when CanDropItemCore disallows the drop, or for unknown (-1) visible indexes.
        /// Otherwise the native view animates the move.
        /// </summary>
        void MoveItemCore(int fromItemHandle, int toItemHandle, Action completion, bool animate) {
            if(IsGridLayout)
                return;
            var fromVisibleIndex = GetItemVisibleIndex(fromItemHandle);
            var toVisibleIndex = GetItemVisibleIndex(toItemHandle);
            if(fromItemHandle == toItemHandle || areRowsMoving || IsGroupHeader(fromItemHandle) || IsGroupHeader(toItemHandle) || !CanDropItemCore(fromVisibleIndex, toVisibleIndex))
                return;
            if(fromVisibleIndex == -1 || toVisibleIndex == -1)
                return;
            areRowsMoving = true;
            // The first callback moves the data inside a native update scope. The second clears
            // the flag, ends that scope and then calls completion.
            NativeViewController.MoveItem(fromVisibleIndex, toVisibleIndex, () => {
                NativeViewController.BeginUpdate();
                MoveItemCore(fromVisibleIndex, toVisibleIndex);
            }, () => {
                areRowsMoving = false;
                NativeViewController.EndUpdate();
                completion?.Invoke();
            }, animate);
        }
        /// <summary>
        /// Dragging needs AllowDragDropItems, a non-grid layout, and a valid data row that is
        /// neither header, footer nor group header; a DragItem handler can still veto it.
        /// </summary>
        internal bool CanDragItem(int visibleIndex) {
            if(!AllowDragDropItems || IsGridLayout || IsFooter(visibleIndex) || IsHeader(visibleIndex))
                return false;
            var itemHandle = GetItemHandleByVisibleIndex(visibleIndex);
            if(itemHandle == InvalidItemHandle || IsGroupHeader(itemHandle))
                return false;
            return RaiseDragItem(itemHandle);
        }
        /// <summary>
        /// Header, footer and invalid targets are rejected. A group header target is first replaced
        /// by an adjacent child through CorrectDropRowHandle, and then a DragItemOver handler can
        /// veto the drop.
        /// </summary>
        internal bool CanDropItem(int fromVisibleIndex, int visibleIndex) {
            if(IsHeader(visibleIndex) || IsFooter(visibleIndex))
                return false;
            if(CanDropItemCore(fromVisibleIndex, visibleIndex)) {
                var fromRowHandle = GetItemHandleByVisibleIndex(fromVisibleIndex);
                var rowHandle = GetItemHandleByVisibleIndex(visibleIndex);
                if(rowHandle == InvalidItemHandle)
                    return false;
                rowHandle = CorrectDropRowHandle(fromVisibleIndex, visibleIndex, rowHandle);
                return RaiseDragItemOver(fromRowHandle, rowHandle);
            }
            return false;
        }
        /// <summary>
        /// While sorted or grouped data has AllowDragDropSortedItems off, items may only move among
        /// rows with equal sort and group field values. With data sorted by city, for instance, a
        /// row can be dropped only among rows of the same city.
        /// </summary>
        bool CanDropItemCore(int fromVisibleIndex, int visibleIndex) {
            if(!AllowDragDropSortedItems) {
                if(DataController.IsSorted || DataController.IsGrouped) {
                    if(!HasItemsSameSortValues(fromVisibleIndex, visibleIndex))
                        return false;
                }
            }
            // In grouped data the first index below the header row is always the first group
            // header, and nothing can be dropped above it.
            if(DataController.IsGrouped && TransformVisibleIndexToSourceIndex(visibleIndex) == 0)
                return false;
            return true;
        }
        /// <summary>
        /// DropItem can cancel the move, and identical source and target handles skip it.
        /// CompleteItemDragDrop is raised either way, with the corrected target handle.
        /// </summary>
        internal void Drop(int fromVisibleIndex, int targetVisibleIndex) {
            var fromRowHandle = GetItemHandleByVisibleIndex(fromVisibleIndex);
            var toRowHandle = GetItemHandleByVisibleIndex(targetVisibleIndex);
            var correctedToRowHandle = CorrectDropRowHandle(fromVisibleIndex, targetVisibleIndex, toRowHandle);
            if(fromRowHandle != toRowHandle && RaiseDropItem(fromRowHandle, correctedToRowHandle)) {
                MoveItemCore(fromVisibleIndex, targetVisibleIndex);
            }
            RaiseCompleteItemDragDrop(fromRowHandle, correctedToRowHandle);
        }
        /// <summary>
        /// A group header target is replaced by a data row. Moving down (from &lt; to) gives that
        /// group's first child. Moving up gives the last child of the group whose handle is
        /// toRowHandle + 1.
        /// </summary>
        int CorrectDropRowHandle(int fromVisibleIndex, int toVisibleIndex, int toRowHandle) {
            if(!IsGroupHeader(toRowHandle))
                return toRowHandle;
            if(fromVisibleIndex < toVisibleIndex)
                return GetChildItemHandle(toRowHandle, 0);
            int nextGroupHandle = toRowHandle + 1;
            return GetChildItemHandle(nextGroupHandle, GetChildItemCount(nextGroupHandle) - 1);
        }
        /// <summary>
        /// Visible-index overload used by drops and by the animated move; equal indexes do nothing.
        /// </summary>
        internal void MoveItemCore(int sourceVisibleIndex, int targetVisibleIndex) {
            if(sourceVisibleIndex == targetVisibleIndex)
                return;
            var sourceHandle = GetItemHandleByVisibleIndex(sourceVisibleIndex);
            var targetHandle = GetItemHandleByVisibleIndex(targetVisibleIndex);
            MoveItemCoreByItemHandles(sourceHandle, targetHandle);
        }
        /// <summary>
        /// With AllowDragDropSortedItems, the sort and group field values of the target row, or of
        /// its neighbour when the target is a group header, are handed to MoveRow; otherwise
        /// MoveRow receives null.
        /// </summary>
        internal void MoveItemCoreByItemHandles(int sourceItemHandle, int targetItemHandle) {
            var targetValuesHandle = GetTargetValuesItemHandle(sourceItemHandle, targetItemHandle);
            var targetValues = AllowDragDropSortedItems ? GetSortFieldValues(targetValuesHandle) : null;
            DataController.MoveRow(sourceItemHandle, targetItemHandle, targetValues);
        }
        /// <summary>
        /// For a group header target, takes its first child and steps back one handle when the
        /// source handle is not below it. For example, first child 7 and source 9 give 6, while
        /// source 3 gives 7.
        /// </summary>
        int GetTargetValuesItemHandle(int sourceRowHandle, int targetRowHandle) {
            if(!IsGroupHeader(targetRowHandle)) return targetRowHandle;
            int targetValueRowHandle = GetChildItemHandle(targetRowHandle, 0);
            if(sourceRowHandle >= targetValueRowHandle) targetValueRowHandle--;
            return targetValueRowHandle;
        }
        /// <summary>
        /// Compares every sort and group field value of the two rows with object.Equals; a single
        /// difference returns false.
        /// </summary>
        bool HasItemsSameSortValues(int fromVisibleIndex, int visibleIndex) {
            var rowValues = GetSortFieldValues(GetItemHandleByVisibleIndex(fromVisibleIndex));
            var targetRowValues = GetSortFieldValues(GetItemHandleByVisibleIndex(visibleIndex));
            foreach(var key in rowValues.Keys) {
                if(!object.Equals(rowValues[key], targetRowValues[key]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Returns null when the data is neither sorted nor grouped. Keys are field names, so when
        /// the group field is also a sort field, its single entry is written twice with the same
        /// value.
        /// </summary>
        Dictionary<string, object> GetSortFieldValues(int rowHandle) {
            if(!DataController.IsSorted && !DataController.IsGrouped)
                return null;
            var values = new Dictionary<string, object>();
            foreach(var description in SortDescriptions)
                values[description.FieldName] = GetFieldValue(rowHandle, description.FieldName);
            var groupDescription = GroupDescription;
            if(groupDescription != null)
                values[groupDescription.FieldName] = GetFieldValue(rowHandle, groupDescription.FieldName);
            return values;
        }
        /// <summary>
        /// Detail, edit and new-item forms are all delegated to the CRUD helper built in the
        /// constructor.
        /// </summary>
        public void ShowDetailForm(int itemHandle, bool animated = false) {
            this.crudHelper.ShowDetailForm(itemHandle, animated);
        }
        public void ShowDetailEditForm(int itemHandle, bool animated = false) {
            this.crudHelper.ShowDetailEditForm(itemHandle, animated);
        }
        public void ShowDetailNewItemForm(bool animated = false) {
            this.crudHelper.ShowDetailNewItemForm(animated);
        }
        /// <summary>
        /// IDataGrid overload that also passes the form owner and a parent view model through to
        /// the CRUD helper.
        /// </summary>
        void IDataGrid.ShowDetailEditForm(int itemHandle, bool animated, DetailFormOwner detailFormOwner, DetailFormViewModelBase parentViewModel) {
            this.crudHelper.ShowDetailEditForm(itemHandle, animated, detailFormOwner, parentViewModel);
        }
        ValidateItemEventArgs IDataGrid.RaiseValidateAndSave(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate) {
            return RaiseValidateAndSave(item, sourceIndex, context, dataChangeType, onForceUpdate);
        }
        /// <summary>
        /// The data-grid side sees the same FilterExpression that the bindable property holds.
        /// </summary>
        CriteriaOperator IDataGrid.FilterCriteria { get => FilterExpression; }

        public event EventHandler<ZenbeDorScrolledEventArgs> Scrolled;
        /// <summary>
        /// Each cached args object below is created on first use and reused for every raise of its
        /// events.
        /// </summary>
        CancelItemEventArgs groupExpandingEventArgs;
        CancelItemEventArgs GroupExpandingEventArgs => groupExpandingEventArgs ?? (groupExpandingEventArgs = new CancelItemEventArgs());

        ItemEventArgs groupExpandedEventArgs;
        ItemEventArgs GroupExpandedEventArgs => groupExpandedEventArgs ?? (groupExpandedEventArgs = new ItemEventArgs());

        CancelItemEventArgs groupCollapsingEventArgs;
        CancelItemEventArgs GroupCollapsingEventArgs => groupCollapsingEventArgs ?? (groupCollapsingEventArgs = new CancelItemEventArgs());

        ItemEventArgs groupCollapsedEventArgs;
        ItemEventArgs GroupCollapsedEventArgs => groupCollapsedEventArgs ?? (groupCollapsedEventArgs = new ItemEventArgs());

        CollectionViewGestureEventArgs collectionViewGestureEventArgs;
        CollectionViewGestureEventArgs CollectionViewGestureEventArgs => collectionViewGestureEventArgs ?? (collectionViewGestureEventArgs = new CollectionViewGestureEventArgs());

        public event EventHandler<CollectionViewGestureEventArgs> Tap;
        public event EventHandler<CollectionViewGestureEventArgs> TapConfirmed;
        public event EventHandler<CollectionViewGestureEventArgs> DoubleTap;
        public event EventHandler<CollectionViewGestureEventArgs> LongPress;

        DragItemEventArgs dragItemEventArgs;
        DragItemEventArgs DragItemEventArgs => dragItemEventArgs ?? (dragItemEventArgs = new DragItemEventArgs());
        public event EventHandler<DragItemEventArgs> DragItem;

        DropItemEventArgs dropItemEventArgs;
        DropItemEventArgs DropItemEventArgs => dropItemEventArgs ?? (dropItemEventArgs = new DropItemEventArgs());
        public event EventHandler<DropItemEventArgs> DragItemOver;

        public event EventHandler<DropItemEventArgs> DropItem;

        CompleteItemDragDropEventArgs completeItemDragDropEventArgs;
        CompleteItemDragDropEventArgs CompleteItemDragDropEventArgs => completeItemDragDropEventArgs ?? (completeItemDragDropEventArgs = new CompleteItemDragDropEventArgs());
        public event EventHandler<CompleteItemDragDropEventArgs> CompleteItemDragDrop;

        FilteringUIFormShowingEventArgs filteringUIFormShowingEventArgs;
        FilteringUIFormShowingEventArgs FilteringUIFormShowingEventArgs => filteringUIFormShowingEventArgs ?? (filteringUIFormShowingEventArgs = new FilteringUIFormShowingEventArgs());
        public event EventHandler<FilteringUIFormShowingEventArgs> FilteringUIFormShowing;

        CreateDetailFormViewModelEventArgs createDetailFormViewModelEventArgs;
        CreateDetailFormViewModelEventArgs CreateDetailFormViewModelEventArgs => createDetailFormViewModelEventArgs ?? (createDetailFormViewModelEventArgs = new CreateDetailFormViewModelEventArgs());
        public event EventHandler<CreateDetailFormViewModelEventArgs> CreateDetailFormViewModel;
        public event EventHandler<ValidateItemEventArgs> ValidateAndSave;

        DetailFormShowingEventArgs detailFormShowingEventArgs;
        DetailFormShowingEventArgs DetailFormShowingEventArgs => detailFormShowingEventArgs ?? (detailFormShowingEventArgs = new DetailFormShowingEventArgs());
        public event EventHandler<DetailFormShowingEventArgs> DetailFormShowing;

        ZenbeDorScrolledEventArgs scrolledEventArgs;
        ZenbeDorScrolledEventArgs ScrolledEventArgs => scrolledEventArgs ?? (scrolledEventArgs = new ZenbeDorScrolledEventArgs());

        /// <summary>
        /// Owns selection state. It is created first in the constructor, before any bindable
        /// property callback can reach it.
        /// </summary>
        readonly ZenbeDorSelectionController selectionController;
        readonly CrudHelper crudHelper;
        DXObservableCollection<SortDescription> sortDescriptions;
        FilteringUIContext filteringContext;
        /// <summary>
        /// Returns true with no handlers. Otherwise the cached args receive the handle, and a
        /// handler setting Cancel makes the caller skip the expansion.
        /// </summary>
        bool RaiseGroupExpanding(int itemHandle) {
            if(GroupExpanding == null)
                return true;
            GroupExpandingEventArgs.Set(itemHandle);
            GroupExpanding(this, GroupExpandingEventArgs);
            return !GroupExpandingEventArgs.Cancel;
        }
        void RaiseGroupExpanded(int itemHandle) {
            if(GroupExpanded == null)
                return;
            GroupExpandedEventArgs.Set(itemHandle);
            GroupExpanded(this, GroupExpandedEventArgs);
        }
        bool RaiseGroupCollapsing(int itemHandle) {
            if(GroupCollapsing == null)
                return true;
            GroupCollapsingEventArgs.Set(itemHandle);
            GroupCollapsing(this, GroupCollapsingEventArgs);
            return !GroupCollapsingEventArgs.Cancel;
        }
        void RaiseGroupCollapsed(int itemHandle) {
            if(GroupCollapsed == null)
                return;
            GroupCollapsedEventArgs.Set(itemHandle);
            GroupCollapsed(this, GroupCollapsedEventArgs);
        }

        /// <summary>
        /// Raised with EventArgs.Empty; the command has already run by this point.
        /// </summary>
        void RaiseLoadMore() {
            LoadMore?.Invoke(this, EventArgs.Empty);
        }
        void RaisePullToRefresh() {
            PullToRefresh?.Invoke(this, EventArgs.Empty);
        }

        void RaisePropertyChanged(string propertyName) {
            OnPropertyChanged(propertyName);
        }

        void RaiseSelectionChanged(CollectionViewSelectionChangedEventArgs e) {
            SelectionChanged?.Invoke(this, e);
        }

        /// <summary>
        /// One cached gesture args object serves Tap, TapConfirmed, DoubleTap and LongPress, and
        /// the finally block clears it even if a handler throws.
        /// </summary>
        void RaiseTap(int itemHandle) {
            if(Tap == null)
                return;
            try {
                CollectionViewGestureEventArgs.Set(this, itemHandle);
                Tap(this, CollectionViewGestureEventArgs);
            }
            finally {
                CollectionViewGestureEventArgs.Clear();
            }
        }
        void RaiseTapConfirmed(int itemHandle) {
            if(TapConfirmed == null)
                return;
            try {
                CollectionViewGestureEventArgs.Set(this, itemHandle);
                TapConfirmed(this, CollectionViewGestureEventArgs);
            }
            finally {
                CollectionViewGestureEventArgs.Clear();
            }
        }
        void RaiseDoubleTap(int itemHandle) {
            if(DoubleTap == null)
                return;
            try {
                CollectionViewGestureEventArgs.Set(this, itemHandle);
                DoubleTap(this, CollectionViewGestureEventArgs);
            }
            finally {
                CollectionViewGestureEventArgs.Clear();
            }
        }
        void RaiseLongPress(int itemHandle) {
            if(LongPress == null)
                return;
            try {
                CollectionViewGestureEventArgs.Set(this, itemHandle);
                LongPress(this, CollectionViewGestureEventArgs);
            }
            finally {
                CollectionViewGestureEventArgs.Clear();
            }
        }
        /// <summary>
        /// No handler means dragging is allowed; otherwise Cancel on the cached args forbids it.
        /// </summary>
        bool RaiseDragItem(int rowHandle) {
            if(DragItem == null) return true;
            try {
                DragItemEventArgs.Set(this, rowHandle);
                DragItem(this, DragItemEventArgs);
                return !DragItemEventArgs.Cancel;
            } finally {
                DragItemEventArgs.Clear();
            }
        }
        /// <summary>
        /// DragItemOver and DropItem share one cached DropItemEventArgs, cleared in finally after
        /// each raise.
        /// </summary>
        bool RaiseDragItemOver(int fromRowHandle, int rowHandle) {
            if(DragItemOver == null) return true;
            try {
                DropItemEventArgs.Set(this, fromRowHandle, rowHandle);
                DragItemOver(this, DropItemEventArgs);
                return !DropItemEventArgs.Cancel;
            }
            finally {
                DropItemEventArgs.Clear();
            }
        }
        bool RaiseDropItem(int fromRowHandle, int targetRowHandle) {
            if(DropItem == null) return true;
            try {
                DropItemEventArgs.Set(this, fromRowHandle, targetRowHandle);
                DropItem(this, DropItemEventArgs);
                return !DropItemEventArgs.Cancel;
            }
            finally {
                DropItemEventArgs.Clear();
            }
        }
        /// <summary>
        /// Raised after every Drop, including cancelled ones, so handlers can finish whatever the
        /// drag started.
        /// </summary>
        void RaiseCompleteItemDragDrop(int fromRowHandle, int rowHandle) {
            if(CompleteItemDragDrop == null)
                return;
            try {
                CompleteItemDragDropEventArgs.Set(this, fromRowHandle, rowHandle);
                CompleteItemDragDrop(this, CompleteItemDragDropEventArgs);
            }
            finally {
                CompleteItemDragDropEventArgs.Clear();
            }
        }
        /// <summary>
        /// Returning false keeps the filtering form from showing; with no handler the form always
        /// shows.
        /// </summary>
        bool RaiseFilteringUIFormShowing(FilteringUIFormViewModel viewModel) {
            if(FilteringUIFormShowing == null)
                return true;
            try {
                FilteringUIFormShowingEventArgs.Set(viewModel.Form, viewModel);
                FilteringUIFormShowing(this, FilteringUIFormShowingEventArgs);
                return !FilteringUIFormShowingEventArgs.Cancel;
            }
            finally {
                FilteringUIFormShowingEventArgs.Clear();
            }
        }
        /// <summary>
        /// Unlike the other raisers, this builds new args on every call and returns them even with
        /// no handler attached, so the caller always gets a result object.
        /// </summary>
        ValidateItemEventArgs RaiseValidateAndSave(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate) {
            var result = new ValidateItemEventArgs(item, sourceIndex, context, dataChangeType, onForceUpdate);
            if(ValidateAndSave != null) {
                ValidateAndSave(this, result);
            }
            return result;
        }
        /// <summary>
        /// Returns null when no handler is attached. Result is read before Clear resets the cached
        /// args.
        /// </summary>
        DetailFormViewModelBase RaiseCreateDetailFormViewModel(object item, DetailFormType detailFormType) {
            if(CreateDetailFormViewModel == null) return null;
            CreateDetailFormViewModelEventArgs.Set(item, detailFormType);
            CreateDetailFormViewModel(this, CreateDetailFormViewModelEventArgs);
            DetailFormViewModelBase result = CreateDetailFormViewModelEventArgs.Result;
            CreateDetailFormViewModelEventArgs.Clear();
            return result;
        }
        /// <summary>
        /// Cancel is read into a local before Clear resets the cached args, so the result survives
        /// the reset.
        /// </summary>
        bool RaiseDetailFormShowing(object detailForm, DetailFormViewModelBase viewModel, DetailFormType detailFormType) {
            if(DetailFormShowing == null) return true;
            DetailFormShowingEventArgs.Set(detailForm, viewModel, detailFormType);
            DetailFormShowing(this, DetailFormShowingEventArgs);
            var result = !DetailFormShowingEventArgs.Cancel;
            DetailFormShowingEventArgs.Clear();
            return result;
        }
        /// <summary>
        /// First and last visible indexes are converted to item handles, so handlers receive both
        /// forms.
        /// </summary>
        internal void RaiseScrolled(double delta, double offset, int firstVisibleItemIndex, int lastVisibleItemIndex, double viewportSize, double extentSize) {
            if(Scrolled == null) return;
            ScrolledEventArgs.Set(delta, offset, GetItemHandleByVisibleIndex(firstVisibleItemIndex), GetItemHandleByVisibleIndex(lastVisibleItemIndex), firstVisibleItemIndex, lastVisibleItemIndex, viewportSize, extentSize);
            Scrolled(this, ScrolledEventArgs);
        }

        /// <summary>
        /// Created on first access and subscribed to its add and remove notifications, which keep
        /// logical children, change subscriptions and grouping in step with the collection.
        /// </summary>
        public ObservableCollection<SortDescription> SortDescriptions {
            get {
                if(sortDescriptions == null) {
                    sortDescriptions = new DXObservableCollection<SortDescription>();
                    sortDescriptions.ItemsAdded += OnSortDescriptionAdded;
                    sortDescriptions.ItemsRemoved += OnSortDescriptionRemoved;
                }
                return sortDescriptions;
            }
        }

        /// <summary>
        /// Counts group rows as reported by the data controller; this includes only what the data
        /// controller reports, not any extra header or footer rows.
        /// </summary>
        public int GroupCount {
            get { return DataController.GroupRowCount; }
        }

        /// <summary>
        /// Resolved appearance values that the native view reads, and that the filtering form
        /// receives as its picker appearance.
        /// </summary>
        public ZenbeDorActualAppearance ActualAppearance { get; }

        /// <summary>
        /// Default templates follow Orientation, so a vertical control gets the vertical data and
        /// group views.
        /// </summary>
        internal DataTemplate ActualDefaultItemTemplate => Orientation == LayoutOrientation.Vertical ? DefaultVerticalItemTemplate : DefaultHorizontalDataItemTemplate;
        internal DataTemplate ActualDefaultGroupItemTemplate => Orientation == LayoutOrientation.Vertical ? DefaultVerticalGroupItemTemplate : DefaultHorizontalGroupItemTemplate;
        /// <summary>
        /// Any span count above 1 makes a grid; moving and dragging items are disabled in that
        /// layout.
        /// </summary>
        internal bool IsGridLayout => ItemSpanCount > 1;
        DataTemplate DefaultVerticalItemTemplate { get; }
        DataTemplate DefaultVerticalGroupItemTemplate { get; }
        DataTemplate DefaultHorizontalDataItemTemplate { get; }
        DataTemplate DefaultHorizontalGroupItemTemplate { get; }
        IFilteringUIContentContainerController FilteringUIContainerController { get; set; }
        DXFilterStringConnector FilterStringConnector { get; }

        /// <summary>
        /// Builds the selection controller and CRUD helper before the appearance SetValue calls,
        /// which already run property callbacks. The data controller follows, and the default item
        /// views are created last.
        /// </summary>
        public ZenbeDor() {
            // After the selection controller changes, SelectionChanged is raised and the visible
            // items are refreshed.
            this.selectionController = new ZenbeDorSelectionController(this, x => { SelectionChanged?.Invoke(this, x); NativeViewUpdateItems(false); });
            // The helper gets getters, not values, so it always reads the current ItemsSource,
            // templates, data controller and navigation; the last delegate returns null for any
            // group row index.
            this.crudHelper = new CrudHelper(
                () => ItemsSource,
                handle => this.GetItem(handle),
                (item, detailFormType) => RaiseCreateDetailFormViewModel(item, detailFormType),
                () => DataController,
                (detailForm, viewModel, detailFormType) => RaiseDetailFormShowing(detailForm, viewModel, detailFormType),
                () => DetailEditFormTemplate,
                () => DetailFormTemplate,
                () => DetailNewItemFormTemplate,
                () => Navigation,
                () => this,
                groupRowIndex => null
            );
            // Connector changes call OnFilterChanged, which copies them into the filter properties
            // and re-filters the data.
            FilterStringConnector = new DXFilterStringConnector(() => OnFilterChanged());
            ActualAppearance = new ZenbeDorActualAppearance(this);
            // SetValue runs OnCollectionViewAppearanceChanged for each default appearance, which
            // adds it as a logical child and attaches it to this control.
            SetValue(ItemAppearanceProperty, new CollectionViewItemAppearance());
            SetValue(SelectedItemAppearanceProperty, new CollectionViewSelectedItemAppearance());
            SetValue(GroupItemAppearanceProperty, new CollectionViewGroupItemAppearance());
            DataController = new DataGridDataProvider(this);
            // Copied by hand because OnAutoExpandAllGroupsChanged runs only on a change, and the
            // default true would otherwise never reach the data controller.
            DataController.AutoExpandAllGroups = AutoExpandAllGroups;
            DataController.VisibleRowCountChanged += OnVisibleRowCountChanged;
            Commands = new ZenbeDorCommands(this);
            DefaultVerticalItemTemplate = new DataTemplate(() => new DataItemView { IsVertical = true });
            DefaultVerticalGroupItemTemplate = new DataTemplate(() => new GroupItemView { IsVertical = true });
            DefaultHorizontalDataItemTemplate = new DataTemplate(() => new DataItemView());
            DefaultHorizontalGroupItemTemplate = new DataTemplate(() => new GroupItemView());
            NativeViewUpdateItems(false);
        }

        /// <summary>
        /// Keeps VisibleItemCount and the scroll count in step with the data controller before
        /// refreshing items.
        /// </summary>
        void OnVisibleRowCountChanged(object sender, EventArgs args) {
            UpdateVisibleItemCount();
            NativeViewUpdateItems(false);
        }

        void UpdateVisibleItemCount() {
            VisibleItemCount = DataController.VisibleRowCount;
            UpdateScrollItemCount();
        }

        /// <summary>
        /// Visible rows plus one each for a shown header and footer; only header and footer are
        /// counted while DataController is still null.
        /// </summary>
        protected override int GetScrollItemCount() {
            return (DataController?.VisibleRowCount ?? 0) + (ActualShowHeader ? 1 : 0) + (ActualShowFooter ? 1 : 0);
        }

        public object GetItem(int itemHandle) {
            return DataController.GetRow(itemHandle);
        }

        public object GetItemBySourceIndex(int sourceIndex) {
            return DataController.GetRowBySourceIndex(sourceIndex);
        }

        public int GetItemHandle(int sourceIndex) {
            return DataController.GetRowHandle(sourceIndex);
        }

        public int GetItemSourceIndex(int itemHandle) {
            return DataController.GetSourceRowIndex(itemHandle);
        }

        /// <summary>
        /// The public form takes header-aware visible indexes; the Core form below expects indexes
        /// already converted past the header.
        /// </summary>
        public int GetItemHandleByVisibleIndex(int visibleIndex) {
            return GetItemHandleByVisibleIndexCore(TransformVisibleIndexToSourceIndex(visibleIndex));
        }
        internal int GetItemHandleByVisibleIndexCore(int visibleIndex) {
            return DataController.GetRowHandleByVisibleIndex(visibleIndex);
        }

        /// <summary>
        /// Maps back from the data controller's index to a header-aware visible index.
        /// </summary>
        public int GetItemVisibleIndex(int itemHandle) {
            return TransformSourceIndexToVisibleIndex(GetItemVisibleIndexCore(itemHandle));
        }
        internal int GetItemVisibleIndexCore(int itemHandle) {
            return DataController.GetVisibleIndexByRowHandle(itemHandle);
        }

        public int GetParentItemHandle(int itemHandle) {
            return DataController.GetParentRowHandle(itemHandle);
        }

        public int FindItemHandle(object item) {
            return DataController.FindRow(item);
        }

        public int FindItemHandle(Predicate<object> predicate) {
            return DataController.FindRow(predicate);
        }
        /// <summary>
        /// True unless the lookup returned InvalidItemHandle.
        /// </summary>
        internal bool FindItemHandle(object item, out int rowHandle) {
            rowHandle = FindItemHandle(item);
            return rowHandle != InvalidItemHandle;
        }

        public object GetGroupValue(int groupRowHandle) {
            return DataController.GetGroupRowValue(groupRowHandle);
        }

        internal IDataGridDataProvider DataController { get; }
        /// <summary>
        /// Positions as returned by TransformVisibleIndexToSourceIndex, which
        /// GetItemViewTypeByIndex checks to choose the selected view type.
        /// </summary>
        internal HashSet<int> SelectedIndexes { get { return selectionController.SelectedIndexes; } }

        #region IDataGrid
        /// <summary>
        /// Lists the group description first, then the sort descriptions, so GetColumnByFieldName
        /// prefers the group description when both use the same field.
        /// </summary>
        IEnumerable<IDataGrid.IColumn> ColumnsCore {
            get {
                if(GroupDescription != null)
                    yield return GroupDescription;
                foreach(SortDescription description in SortDescriptions.OfType<SortDescription>())
                    yield return description;
            }
        }
        bool IDataGrid.IsLoaded { get => IsInitialized; }
        /// <summary>
        /// The data-grid side never preselects a row, and its SelectedRowHandle always reports
        /// InvalidItemHandle and ignores writes.
        /// </summary>
        bool IDataGrid.AllowInitiallySelectedRow { get => false; }
        /// <summary>
        /// No group or total summaries exist in this control, so both lists are always empty.
        /// </summary>
        IEnumerable<IDataGrid.IGroupSummary> IDataGrid.GroupSummaries { get => Enumerable.Empty<IDataGrid.IGroupSummary>(); }
        IEnumerable<IDataGrid.ITotalSummary> IDataGrid.TotalSummaries { get => Enumerable.Empty<IDataGrid.ITotalSummary>(); }
        IDataGrid.IColumn IDataGrid.GroupColumn { get => GroupDescription; }
        IEnumerable<IDataGrid.IColumn> IDataGrid.Columns { get => ColumnsCore; }
        bool IDataGrid.HasUserFilter { get => false; }
        int IDataGrid.SelectedRowHandle { get => InvalidItemHandle; set { } }
        object IDataGrid.SelectedItem { get => SelectedItem; set => SelectedItem = value; }
        void IDataGrid.CloseEditor(bool x) { }
        void IDataGrid.CloseEditorOnUpdateRows() { }
        IDataGrid.IColumn IDataGrid.GetColumnByFieldName(string fieldName) {
            return ColumnsCore.FirstOrDefault(x => x.FieldName == fieldName);
        }
        string IDataGrid.GetDisplayText(object value, int rowHandle, string fieldName) {
            return GetDisplayText(value, rowHandle, fieldName);
        }
        /// <summary>
        /// Splits the localized interval string at each ';' into one name per interval.
        /// </summary>
        string[] IDataGrid.GetOutlookLocalizedGroupIntervals() {
            return CollectionViewLocalizer.GetString(CollectionViewStringId.OutlookIntervals).Split(';');
        }
        bool IDataGrid.IsLocked() {
            return false;
        }
        void IDataGrid.OnDataControllerSelectionChanged() { }
        void IDataGrid.RaiseCalculateCustomSummary(DevExpress.Data.CustomSummaryEventArgs e) { }
        /// <summary>
        /// Returning null from the custom group and sort hooks leaves the default comparison in
        /// charge.
        /// </summary>
        bool? IDataGrid.RaiseCustomColumnGroup(IDataGrid.IColumn column, int listSourceRow1, int listSourceRow2, object value1, object value2) {
            return null;
        }
        int? IDataGrid.RaiseCustomColumnSort(IDataGrid.IColumn column, int listSourceRow1, int listSourceRow2, object value1, object value2) {
            return null;
        }
        /// <summary>
        /// Passes the filter result through unchanged, so no custom row filtering takes place.
        /// </summary>
        bool IDataGrid.RaiseCustomRowFilter(int listSourceRow, bool fit) {
            return fit;
        }
        /// <summary>
        /// Unbound columns are not supported; both data callbacks throw NotSupportedException.
        /// </summary>
        object IDataGrid.RaiseGetCustomUnboundColumnData(string fieldName, int rowHandle, object value) {
            throw new NotSupportedException();
        }
        void IDataGrid.RaiseSetCustomUnboundColumnData(string fieldName, int rowHandle, object value) {
            throw new NotSupportedException();
        }
        void IDataGrid.RaiseValidationError(string ex) { }
        void IDataGrid.ScrollToRow(int rowHandle) {
            ScrollTo(rowHandle);
        }
        void IDataGrid.OnDataColumnsChanged() {
            NativeViewUpdateItems(false);
        }
        void IDataGrid.UpdateHeaders() { }
        /// <summary>
        /// Row updates refresh items with true, while UpdateRowsOrScheduleRebuild passes false.
        /// </summary>
        void IDataGrid.UpdateRow(int controllerRowHandle) {
            NativeViewUpdateItems(true);
        }
        void IDataGrid.UpdateRows() {
            NativeViewUpdateItems(true);
        }
        void IDataGrid.UpdateRowsOrScheduleRebuild() {
            NativeViewUpdateItems(false);
        }
        void IDataGrid.UpdateTotalSummariesInNative() { }
        void IDataGrid.UpdateTotalSummaryValues() { }
        void IDataGrid.UpdateVisibleColumns(bool x) { }
        #endregion
        #region IDataGrid.Selection
        /// <summary>
        /// A change in the source list reaches the selection controller first and then the
        /// filtering context.
        /// </summary>
        void IDataGrid.OnListChanged(ListChangedEventArgs e) {
            selectionController.OnItemsSourceCollectionChanged();
            FilteringContext.NotifyListChanged(e);
            _ = Navigation;
        }
        #endregion
        #region IFilteringUIFormOwner
        /// <summary>
        /// The filtering form gets this control as its data control, with its binding context,
        /// navigation, template, show mode and resolved appearance.
        /// </summary>
        BindableObject IFilteringUIFormOwner.DataControl { get => this; }
        PickerShowMode IFilteringUIFormOwner.PickerShowMode { get => FilteringUIShowMode; }
        FilteringUIContext IFilteringUIFormOwner.FilteringContext { get => FilteringContext; }
        DataTemplate IFilteringUIFormOwner.FilteringUITemplate { get => FilteringUITemplate; }
        INavigation IFilteringUIFormOwner.Navigation { get => Navigation; }
        object IFilteringUIFormOwner.BindingContext { get => BindingContext; }
        IPickerContainerActualAppearance IFilteringUIFormOwner.ActualAppearance { get => ActualAppearance; }
        bool IFilteringUIFormOwner.RaiseFilteringUIFormShowing(FilteringUIFormViewModel viewModel) {
            return RaiseFilteringUIFormShowing(viewModel);
        }
        #endregion
    }
}
