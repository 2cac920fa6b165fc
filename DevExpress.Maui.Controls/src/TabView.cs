/*
 * Defines a tabbed MAUI view whose tabs live in an observable collection that is exposed as Items
 * and filled either from XAML or from ItemsSource. A large set of bindable properties holds
 * header, panel, indicator and shadow settings, which the registered TabViewHandler reads when it
 * draws. Every insert or removal in that collection is mirrored at the same index into the logical
 * children kept by a DXChildrenConnector. Each change also invalidates measure. The connector
 * calls back when a child is added or removed, and a TabItem is then attached to or detached from
 * this view. Appearance changes and header taps are passed outward through the InvalidateView and
 * ItemHeaderTapped events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// Markup children of the element go into Items. Items has no setter, so XAML adds each tab to
    /// the collection created in the constructor rather than replacing it.
    /// </summary>
    [ContentProperty(nameof(Items))]
    public class TabView : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        /// <summary>
        /// Its change callback forwards the new value to ItemsSourceConnector. That connector fills
        /// Items with one generated tab per data item.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindingUtils.Instance.CreateBindableProperty<TabView, IEnumerable>(
            nameof(ItemsSource), null, defaultValueCreator: null, propertyChanged: OnItemsSourceChanged);
        /// <summary>
        /// Holds the name of a member on each ItemsSource data item. No change callback is
        /// registered, so setting it runs no code in this class.
        /// </summary>
        public static readonly BindableProperty ItemHeaderTextDataMemberProperty = BindingUtils.Instance.CreateBindableProperty<TabView, string>(
            nameof(ItemHeaderTextDataMember), null, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderIconDataMemberProperty = BindingUtils.Instance.CreateBindableProperty<TabView, string>(
            nameof(ItemHeaderIconDataMember), null, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty ItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TabView, DataTemplate>(
            nameof(ItemTemplate), null, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TabView, DataTemplate>(
            nameof(ItemHeaderTemplate), null, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// The flags combine, so by default a header shows both its icon and its text.
        /// </summary>
        public static readonly BindableProperty ItemHeaderVisibleElementsProperty = BindingUtils.Instance.CreateBindableProperty<TabView, HeaderElements>(
            nameof(ItemHeaderVisibleElements), HeaderElements.Icon | HeaderElements.Text, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderIconPositionProperty = BindingUtils.Instance.CreateBindableProperty<TabView, HeaderContentPosition>(
            nameof(ItemHeaderIconPosition), HeaderContentPosition.Left, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// Two-way by default so a binding can receive the selection back. This class registers no
        /// callback, so nothing here keeps it in step with SelectedItemIndex.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty<TabView, object>(
            nameof(SelectedItem), null, BindingMode.TwoWay, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// The default of 0 comes from DefaultSelectedItemIndex, so the first tab is selected when
        /// no value is set.
        /// </summary>
        public static readonly BindableProperty SelectedItemIndexProperty = BindingUtils.Instance.CreateBindableProperty<TabView, int>(
            nameof(SelectedItemIndex), DefaultSelectedItemIndex, BindingMode.TwoWay, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty HeaderPanelPositionProperty = BindingUtils.Instance.CreateBindableProperty<TabView, HeaderContentPosition>(
            nameof(HeaderPanelPosition), HeaderContentPosition.Left, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelContentAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<TabView, HeaderContentAlignment>(
            nameof(HeaderPanelContentAlignment), HeaderContentAlignment.Center, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty ScrollAnimationEnabledProperty = BindingUtils.Instance.CreateBindableProperty<TabView, bool>(
            nameof(ScrollAnimationEnabled), defaultValue: true, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty SwipeEnabledProperty = BindingUtils.Instance.CreateBindableProperty<TabView, bool>(
            nameof(SwipeEnabled), defaultValue: true, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderPlacementOnSelectionProperty = BindingUtils.Instance.CreateBindableProperty<TabView, ItemHeaderPlacement>(
            nameof(ItemHeaderPlacementOnSelection), ItemHeaderPlacement.None, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty ItemHeaderWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, TabItemLength>(
            nameof(ItemHeaderWidth), TabItemLength.Auto, defaultValueCreator: null, propertyChanged: null);
        /// <summary>
        /// The min and max header sizes default to -1, and the font size default below is also -1.
        /// These are the values left in place when a caller sets nothing.
        /// </summary>
        public static readonly BindableProperty ItemHeaderMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderMinWidth), -1d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderMaxWidth), -1d, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty ItemHeaderHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, TabItemLength>(
            nameof(ItemHeaderHeight), TabItemLength.Auto, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderMinHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderMinHeight), -1d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderMaxHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderMaxHeight), -1d, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// The panel height defaults to Auto and is bounded by the min of 48 and the max of 100
        /// below. The panel width uses a min of 48 and a max of 360.
        /// </summary>
        public static readonly BindableProperty HeaderPanelHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, TabHeaderLength>(
            nameof(HeaderPanelHeight), TabHeaderLength.Auto, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelMinHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelMinHeight), 48d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelMaxHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelMaxHeight), 100d, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty HeaderPanelWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, TabHeaderLength>(
            nameof(HeaderPanelWidth), TabHeaderLength.Auto, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelMinWidth), 48d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelMaxWidth), 360d, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// One shared default for unselected header text, selected header text and the selection
        /// indicator. Selected and unselected text therefore look the same until one of them is
        /// set.
        /// </summary>
        static readonly Color defaultColor = Color.FromArgb("#6200ee");
        public static readonly BindableProperty ItemHeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(ItemHeaderTextColor), defaultColor, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderIconColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(ItemHeaderIconColor), DXColor.Default, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<TabView, FontAttributes>(
            nameof(ItemHeaderFontAttributes), FontAttributes.None, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<TabView, string>(
            nameof(ItemHeaderFontFamily), defaultValue: null, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderFontSize), defaultValue: -1d, defaultValueCreator: null, propertyChanged: null);
        /// <summary>
        /// The two-argument Thickness constructor applies 16 to the left and right sides and 12 to
        /// the top and bottom.
        /// </summary>
        public static readonly BindableProperty ItemHeaderPaddingProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Thickness>(
            nameof(ItemHeaderPadding), new Thickness(16d, 12d), defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty ItemHeaderIconSpacingProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(ItemHeaderIconSpacing), defaultValue: 0d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelItemSpacingProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelItemSpacing), defaultValue: 0d, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty SelectedItemHeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(SelectedItemHeaderTextColor), defaultColor, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty SelectedItemHeaderIconColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(SelectedItemHeaderIconColor), DXColor.Default, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty SelectedItemHeaderBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(SelectedItemHeaderBackgroundColor), DXColor.Default, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty SelectedItemIndicatorColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(SelectedItemIndicatorColor), defaultColor, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty SelectedItemIndicatorHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(SelectedItemIndicatorHeight), defaultValue: 2d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty IsSelectedItemIndicatorVisibleProperty = BindingUtils.Instance.CreateBindableProperty<TabView, bool>(
            nameof(IsSelectedItemIndicatorVisible), defaultValue: true, defaultValueCreator: null, propertyChanged: null);

        public static readonly BindableProperty HeaderPanelIndentProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelIndent), 52d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(HeaderPanelBackgroundColor), DXColor.White, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelPaddingProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Thickness>(
            nameof(HeaderPanelPadding), Thickness.Zero, defaultValueCreator: null, propertyChanged: null);
        /// <summary>
        /// The shadow height, color and radius are only consulted for visibility through
        /// IsHeaderShadowVisible, and only while IsHeaderPanelShadowVisible is null.
        /// </summary>
        public static readonly BindableProperty HeaderPanelShadowHeightProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelShadowHeight), 1d, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelShadowColorProperty = BindingUtils.Instance.CreateBindableProperty<TabView, Color>(
            nameof(HeaderPanelShadowColor), DXColor.Transparent, defaultValueCreator: null, propertyChanged: null);
        public static readonly BindableProperty HeaderPanelShadowRadiusProperty = BindingUtils.Instance.CreateBindableProperty<TabView, double>(
            nameof(HeaderPanelShadowRadius), 0d, defaultValueCreator: null, propertyChanged: null);
        /// <summary>
        /// Nullable so that null means "derive it". IsHeaderShadowVisible then decides from the
        /// shadow height and color.
        /// </summary>
        public static readonly BindableProperty IsHeaderPanelShadowVisibleProperty = BindingUtils.Instance.CreateBindableProperty<TabView, bool?>(
            nameof(IsHeaderPanelShadowVisible), null, defaultValueCreator: null, propertyChanged: null);

        /// <summary>
        /// Collects the PropertyName of every public static BindableProperty field of this type,
        /// including non-appearance ones such as ItemsSource and SelectedItem. ToList runs the
        /// query once during type initialization. Static initializers run in textual order, so this
        /// line must stay below all the property fields. If it were placed above them, GetValue
        /// would return null for the fields not yet set and reading PropertyName would throw.
        /// </summary>
        internal static readonly IEnumerable<string> AppearancePropertyNames = typeof(TabView).GetFields(BindingFlags.Static | BindingFlags.Public).Where(x => x.FieldType == typeof(BindableProperty)).Select(x => ((BindableProperty)x.GetValue(null)).PropertyName).ToList();

        /// <summary>
        /// Has no body, but calling any static member of the type runs the static constructor
        /// first, which registers the handler.
        /// </summary>
        internal static void Init() {
        }

        /// <summary>
        /// Runs once, before the first use of the type, and registers TabViewHandler as the
        /// platform handler for TabView.
        /// </summary>
        static TabView() {
            DevExpressHandlers.TryAddHandler<TabView, Internal.TabViewHandler>();
        }

        /// <summary>
        /// A value that is not an IEnumerable reaches the connector as null.
        /// </summary>
        static void OnItemsSourceChanged(BindableObject obj, object oldValue, object newValue) {
            ((TabView)obj).ItemsSourceConnector.ItemsSource = newValue as IEnumerable;
        }

        /// <summary>
        /// Keeps the logical and visual child lists. The constructor and the AddVisualChild and
        /// RemoveVisualChild methods edit these lists directly.
        /// </summary>
        DXChildrenConnector ChildrenConnector { get; }
        /// <summary>
        /// Converts ItemsSource entries into tabs and writes them into Items.
        /// </summary>
        DXItemsSourceConnector<TabItem> ItemsSourceConnector { get; }
        internal const int DefaultSelectedItemIndex = 0;
        /// <summary>
        /// The backing collection behind Items. Its ItemsAdded, ItemsRemoved and CollectionChanged
        /// events drive child bookkeeping and ItemsChanged.
        /// </summary>
        DXObservableCollection<TabViewItem> InnerItems { get; }

        public TabView() {
            // Must be created before Items is assigned and before ItemsSourceConnector is built,
            // because both reference this same instance.
            InnerItems = new DXObservableCollection<TabViewItem>();
            Items = InnerItems;
            ChildrenConnector = new DXChildrenConnector(this, OnChildAddedCore, OnChildRemovedCore, true);
            // The factory ignores the data item and returns a fresh TabViewItem each time. The
            // connector receives Items as its target list, so generated tabs flow through
            // InnerItems and its events like tabs added by hand.
            ItemsSourceConnector = new DXItemsSourceConnector<TabItem>(this, (x) => new TabViewItem(), null, (IList)Items);
            InnerItems.ItemsAdded += (s, e) => {
                // Inserts at e.Index so that LogicalChildren stays index-aligned with Items. For
                // example, adding two tabs at index 1 of a three-tab list places them at logical
                // positions 1 and 2.
                ChildrenConnector.LogicalChildren.InsertRange(e.Index, e.Items);
                InvalidateMeasure();
            };
            InnerItems.ItemsRemoved += (s, e) => {
                // Removes e.Items.Count entries starting at e.Index, which relies on the two lists
                // already matching position for position.
                ChildrenConnector.LogicalChildren.RemoveRange(e.Index, e.Items.Count);
                InvalidateMeasure();
            };
            // Created last and given this view, so the collections and connectors already exist
            // when it is constructed.
            ActualAppearance = new TabViewActualAppearance(this);
        }

        public TabViewActualAppearance ActualAppearance { get; }

        public Color ItemHeaderIconColor {
            get { return (Color)GetValue(ItemHeaderIconColorProperty); }
            set { SetValue(ItemHeaderIconColorProperty, value); }
        }

        public Color ItemHeaderTextColor {
            get { return (Color)GetValue(ItemHeaderTextColorProperty); }
            set { SetValue(ItemHeaderTextColorProperty, value); }
        }

        public Thickness ItemHeaderPadding {
            get { return (Thickness)GetValue(ItemHeaderPaddingProperty); }
            set { SetValue(ItemHeaderPaddingProperty, value); }
        }

        public double ItemHeaderIconSpacing {
            get { return (double)GetValue(ItemHeaderIconSpacingProperty); }
            set { SetValue(ItemHeaderIconSpacingProperty, value); }
        }

        public double HeaderPanelItemSpacing {
            get { return (double)GetValue(HeaderPanelItemSpacingProperty); }
            set { SetValue(HeaderPanelItemSpacingProperty, value); }
        }

        public Color SelectedItemHeaderTextColor {
            get { return (Color)GetValue(SelectedItemHeaderTextColorProperty); }
            set { SetValue(SelectedItemHeaderTextColorProperty, value); }
        }

        public Color SelectedItemHeaderIconColor {
            get { return (Color)GetValue(SelectedItemHeaderIconColorProperty); }
            set { SetValue(SelectedItemHeaderIconColorProperty, value); }
        }

        public Color SelectedItemHeaderBackgroundColor {
            get { return (Color)GetValue(SelectedItemHeaderBackgroundColorProperty); }
            set { SetValue(SelectedItemHeaderBackgroundColorProperty, value); }
        }

        public Color SelectedItemIndicatorColor {
            get { return (Color)GetValue(SelectedItemIndicatorColorProperty); }
            set { SetValue(SelectedItemIndicatorColorProperty, value); }
        }

        public double SelectedItemIndicatorHeight {
            get { return (double)GetValue(SelectedItemIndicatorHeightProperty); }
            set { SetValue(SelectedItemIndicatorHeightProperty, value); }
        }

        public bool IsSelectedItemIndicatorVisible {
            get { return (bool)GetValue(IsSelectedItemIndicatorVisibleProperty); }
            set { SetValue(IsSelectedItemIndicatorVisibleProperty, value); }
        }

        public double HeaderPanelIndent {
            get { return (double)GetValue(HeaderPanelIndentProperty); }
            set { SetValue(HeaderPanelIndentProperty, value); }
        }

        public Color HeaderPanelBackgroundColor {
            get { return (Color)GetValue(HeaderPanelBackgroundColorProperty); }
            set { SetValue(HeaderPanelBackgroundColorProperty, value); }
        }

        public double HeaderPanelShadowHeight {
            get { return (double)GetValue(HeaderPanelShadowHeightProperty); }
            set { SetValue(HeaderPanelShadowHeightProperty, value); }
        }

        public Color HeaderPanelShadowColor {
            get { return (Color)GetValue(HeaderPanelShadowColorProperty); }
            set { SetValue(HeaderPanelShadowColorProperty, value); }
        }

        public double HeaderPanelShadowRadius {
            get { return (double)GetValue(HeaderPanelShadowRadiusProperty); }
            set { SetValue(HeaderPanelShadowRadiusProperty, value); }
        }

        public Thickness HeaderPanelPadding {
            get { return (Thickness)GetValue(HeaderPanelPaddingProperty); }
            set { SetValue(HeaderPanelPaddingProperty, value); }
        }

        public bool? IsHeaderPanelShadowVisible {
            get { return (bool?)GetValue(IsHeaderPanelShadowVisibleProperty); }
            set { SetValue(IsHeaderPanelShadowVisibleProperty, value); }
        }

        /// <summary>
        /// Getter-only. It always returns InnerItems, so callers edit the list but can never swap
        /// it out.
        /// </summary>
        public IList<TabViewItem> Items { get; }

        /// <summary>
        /// ElementAtOrDefault returns null for any index outside the list, including negative ones,
        /// instead of throwing.
        /// </summary>
        internal TabItem GetTab(int index) => Items.ElementAtOrDefault(index);
        /// <summary>
        /// The argument is cast to TabViewItem, so a TabItem of another type throws
        /// InvalidCastException. A tab that is not in Items yields -1.
        /// </summary>
        internal int GetIndex(TabItem tab) => Items.IndexOf((TabViewItem)tab);

        /// <summary>
        /// A private backing delegate with explicit add and remove accessors, so
        /// RaiseItemHeaderTapped can test it for null and invoke it directly.
        /// </summary>
        event ItemHeaderTappedEventHandler itemHeaderTapped;
        public event ItemHeaderTappedEventHandler ItemHeaderTapped {
            add { itemHeaderTapped += value; }
            remove { itemHeaderTapped -= value; }
        }
        /// <summary>
        /// All handlers share one event args object, so the returned value is the Cancel flag as
        /// the last handler left it. If a handler sets Cancel to true and no later handler resets
        /// it, the method returns true. With no subscribers it returns false.
        /// </summary>
        internal bool RaiseItemHeaderTapped(int index) {
            if (itemHeaderTapped != null) {
                var e = new ItemHeaderTappedEventArgs(index);
                itemHeaderTapped(this, e);
                return e.Cancel;
            }
            return false;
        }
        /// <summary>
        /// Subscriptions go straight to InnerItems.CollectionChanged, so listeners receive the
        /// collection's own change notifications.
        /// </summary>
        internal event NotifyCollectionChangedEventHandler ItemsChanged {
            add { InnerItems.CollectionChanged += value; }
            remove { InnerItems.CollectionChanged -= value; }
        }
        #region ItemsSource
        public IEnumerable ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public DataTemplate ItemHeaderTemplate {
            get { return (DataTemplate)GetValue(ItemHeaderTemplateProperty); }
            set { SetValue(ItemHeaderTemplateProperty, value); }
        }
        public string ItemHeaderTextDataMember {
            get { return (string)GetValue(ItemHeaderTextDataMemberProperty); }
            set { SetValue(ItemHeaderTextDataMemberProperty, value); }
        }
        public string ItemHeaderIconDataMember {
            get { return (string)GetValue(ItemHeaderIconDataMemberProperty); }
            set { SetValue(ItemHeaderIconDataMemberProperty, value); }
        }
        public HeaderElements ItemHeaderVisibleElements {
            get { return (HeaderElements)GetValue(ItemHeaderVisibleElementsProperty); }
            set { SetValue(ItemHeaderVisibleElementsProperty, value); }
        }
        public HeaderContentPosition ItemHeaderIconPosition {
            get { return (HeaderContentPosition)GetValue(ItemHeaderIconPositionProperty); }
            set { SetValue(ItemHeaderIconPositionProperty, value); }
        }
        #endregion ItemsSource

        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int SelectedItemIndex {
            get { return (int)GetValue(SelectedItemIndexProperty); }
            set { SetValue(SelectedItemIndexProperty, value); }
        }

        public HeaderContentPosition HeaderPanelPosition {
            get { return (HeaderContentPosition)GetValue(HeaderPanelPositionProperty); }
            set { SetValue(HeaderPanelPositionProperty, value); }
        }

        public HeaderContentAlignment HeaderPanelContentAlignment {
            get { return (HeaderContentAlignment)GetValue(HeaderPanelContentAlignmentProperty); }
            set { SetValue(HeaderPanelContentAlignmentProperty, value); }
        }

        public bool ScrollAnimationEnabled {
            get { return (bool)GetValue(ScrollAnimationEnabledProperty); }
            set { SetValue(ScrollAnimationEnabledProperty, value); }
        }

        public bool SwipeEnabled {
            get { return (bool)GetValue(SwipeEnabledProperty); }
            set { SetValue(SwipeEnabledProperty, value); }
        }

        public ItemHeaderPlacement ItemHeaderPlacementOnSelection {
            get { return (ItemHeaderPlacement)GetValue(ItemHeaderPlacementOnSelectionProperty); }
            set { SetValue(ItemHeaderPlacementOnSelectionProperty, value); }
        }

        public TabItemLength ItemHeaderWidth {
            get { return (TabItemLength)GetValue(ItemHeaderWidthProperty); }
            set { SetValue(ItemHeaderWidthProperty, value); }
        }
        public double ItemHeaderMinWidth {
            get { return (double)GetValue(ItemHeaderMinWidthProperty); }
            set { SetValue(ItemHeaderMinWidthProperty, value); }
        }
        public double ItemHeaderMaxWidth {
            get { return (double)GetValue(ItemHeaderMaxWidthProperty); }
            set { SetValue(ItemHeaderMaxWidthProperty, value); }
        }

        public TabItemLength ItemHeaderHeight {
            get { return (TabItemLength)GetValue(ItemHeaderHeightProperty); }
            set { SetValue(ItemHeaderHeightProperty, value); }
        }
        public double ItemHeaderMinHeight {
            get { return (double)GetValue(ItemHeaderMinHeightProperty); }
            set { SetValue(ItemHeaderMinHeightProperty, value); }
        }
        public double ItemHeaderMaxHeight {
            get { return (double)GetValue(ItemHeaderMaxHeightProperty); }
            set { SetValue(ItemHeaderMaxHeightProperty, value); }
        }

        public TabHeaderLength HeaderPanelHeight {
            get { return (TabHeaderLength)GetValue(HeaderPanelHeightProperty); }
            set { SetValue(HeaderPanelHeightProperty, value); }
        }
        public double HeaderPanelMinHeight {
            get { return (double)GetValue(HeaderPanelMinHeightProperty); }
            set { SetValue(HeaderPanelMinHeightProperty, value); }
        }
        public double HeaderPanelMaxHeight {
            get { return (double)GetValue(HeaderPanelMaxHeightProperty); }
            set { SetValue(HeaderPanelMaxHeightProperty, value); }
        }

        public TabHeaderLength HeaderPanelWidth {
            get { return (TabHeaderLength)GetValue(HeaderPanelWidthProperty); }
            set { SetValue(HeaderPanelWidthProperty, value); }
        }
        public double HeaderPanelMinWidth {
            get { return (double)GetValue(HeaderPanelMinWidthProperty); }
            set { SetValue(HeaderPanelMinWidthProperty, value); }
        }
        public double HeaderPanelMaxWidth {
            get { return (double)GetValue(HeaderPanelMaxWidthProperty); }
            set { SetValue(HeaderPanelMaxWidthProperty, value); }
        }

        public FontAttributes ItemHeaderFontAttributes {
            get { return (FontAttributes)GetValue(ItemHeaderFontAttributesProperty); }
            set { SetValue(ItemHeaderFontAttributesProperty, value); }
        }
        public string ItemHeaderFontFamily {
            get { return (string)GetValue(ItemHeaderFontFamilyProperty); }
            set { SetValue(ItemHeaderFontFamilyProperty, value); }
        }
        /// <summary>
        /// Lets XAML give the size as text, which FontSizeConverter turns into a double.
        /// </summary>
        [System.ComponentModel.TypeConverter((typeof(FontSizeConverter)))]
        public double ItemHeaderFontSize {
            get { return (double)GetValue(ItemHeaderFontSizeProperty); }
            set { SetValue(ItemHeaderFontSizeProperty, value); }
        }
        
        /// <summary>
        /// Raised from OnAppearanceChanged and exposed only through the explicit
        /// IDXViewController.InvalidateView implementation.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
        /// <summary>
        /// Forwards the theme flag to each InvalidateView subscriber. With no subscribers nothing
        /// happens.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }

        /// <summary>
        /// Returns the connector's visual list, which this class fills only through AddVisualChild
        /// and RemoveVisualChild.
        /// </summary>
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
            return ChildrenConnector.VisualChildren;
        }

        /// <summary>
        /// Pushes the new context to each tab through MauiReflection's SetInheritedBindingContext.
        /// Only tabs present in Items at this moment are updated here.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            foreach(TabViewItem child in Items)
                MauiReflection.BindableObject.SetInheritedBindingContext(child, BindingContext);
        }

        /// <summary>
        /// An explicit IsHeaderPanelShadowVisible value always wins. Otherwise the shadow is hidden
        /// when its height is 0 or its color equals Colors.Transparent, and shown in any other
        /// case. For example, with the flag null, a height of 4 and a black color, the result is
        /// true. With a height of 0, it is false whatever the color.
        /// </summary>
        internal bool IsHeaderShadowVisible() => IsHeaderPanelShadowVisible.HasValue ? IsHeaderPanelShadowVisible.Value : HeaderPanelShadowHeight == 0 || HeaderPanelShadowColor == Colors.Transparent ? false : true;
        /// <summary>
        /// A null child is ignored. Removal uses the list's own Remove, so a child that was never
        /// added changes nothing.
        /// </summary>
        internal void RemoveVisualChild(VisualElement child) {
            if(child == null) return;
            ChildrenConnector.VisualChildren.Remove(child);
        }
        /// <summary>
        /// A null child is ignored. Nothing here checks for duplicates, so adding the same child
        /// twice lists it twice.
        /// </summary>
        internal void AddVisualChild(VisualElement child) {
            if(child == null) return;
            ChildrenConnector.VisualChildren.Add(child);
        }

        /// <summary>
        /// Called by ChildrenConnector when a child is added. Only TabItem children are attached to
        /// this view, and other elements pass through untouched.
        /// </summary>
        protected virtual void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
            if (child is TabItem tab)
                tab.Attach(this);
        }
        /// <summary>
        /// A TabItem is detached from this view. Measure is invalidated on every removal, whether
        /// or not the child was a TabItem.
        /// </summary>
        protected virtual void OnChildRemovedCore(Element child, int index, bool isVisibleChild) {
            if (child is TabItem tab)
                tab.Detach();
            InvalidateMeasure();
        }
    }
}
