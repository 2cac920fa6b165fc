/*
 * Builds and maintains the layout of one toolbar page: a back button plus the user-filled Items
 * collection, with each item's view placed in a left, main or right horizontal panel according to
 * its Placement. Adding or removing items updates logical children and event subscriptions, and
 * also the panels once the view exists; InitView places items that were added earlier. UpdateView
 * resolves spacing, indents and alignment from the page, then from the parent DXToolbar, then from
 * defaults. It reruns when placement, visibility or those settings change. Back and navigation
 * button clicks surface through the Navigate event with a target page name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using EventArgs = System.EventArgs;

namespace DevExpress.Maui.Controls {
    [ContentProperty("Items")]
    public class ToolbarPage : ToolbarElementBase {
        #region BindableProperties
        public static readonly BindableProperty NameProperty;
        public static readonly BindableProperty ShowBackButtonProperty;
        public static readonly BindableProperty ItemSpacingProperty;
        public static readonly BindableProperty FixedLeftItemSpacingProperty;
        public static readonly BindableProperty FixedRightItemSpacingProperty;
        public static readonly BindableProperty FixedLeftIndentProperty;
        public static readonly BindableProperty FixedRightIndentProperty;
        public static readonly BindableProperty ItemAlignmentProperty;

        /// <summary>
        /// Every layout property calls UpdateView on change, so a new value takes effect at once
        /// when a view exists. A null default means UpdateView takes the parent toolbar's value
        /// instead. Name has no callback, and ShowBackButton defaults to true.
        /// </summary>
        static ToolbarPage() {
            var registrar = new BPRegistrar<ToolbarPage>();
            NameProperty = registrar.Create<string>(nameof(Name), null, null, null, null, BindingMode.OneWay);
            ShowBackButtonProperty = registrar.Create<bool>(nameof(ShowBackButton), true, (x, o, n) => x.OnShowBackButtonChanged(), null, null, BindingMode.OneWay);
            ItemSpacingProperty = registrar.Create<double?>(nameof(ItemSpacing), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
            FixedLeftItemSpacingProperty = registrar.Create<double?>(nameof(FixedLeftItemSpacing), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
            FixedRightItemSpacingProperty = registrar.Create<double?>(nameof(FixedRightItemSpacing), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
            FixedLeftIndentProperty = registrar.Create<double?>(nameof(FixedLeftIndent), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
            FixedRightIndentProperty = registrar.Create<double?>(nameof(FixedRightIndent), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
            ItemAlignmentProperty = registrar.Create<LayoutItemAlignment?>(nameof(ItemAlignment), null, (x, o, n) => x.UpdateView(), null, null, BindingMode.OneWay);
        }

        #endregion

        /// <summary>
        /// Exposed as Items; its ItemsAdded and ItemsRemoved handlers keep the panels, logical
        /// children and item subscriptions in step with the collection.
        /// </summary>
        DXObservableCollection<ToolbarItemBase> items;
        /// <summary>
        /// Not part of Items; InitView puts it at the start of the left panel, which is why
        /// AddItemToPanel shifts FixedLeft indices by one.
        /// </summary>
        ToolbarNavigationButton backButton;
        /// <summary>
        /// Page name sent through Navigate when the back button is clicked; set from outside
        /// through BackPageName.
        /// </summary>
        string backPageName;

        public string Name { get => (string)GetValue(NameProperty); set => SetValue(NameProperty, value); }
        public bool ShowBackButton { get => (bool)GetValue(ShowBackButtonProperty); set => SetValue(ShowBackButtonProperty, value); }
        public double? ItemSpacing { get => (double?)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public double? FixedLeftItemSpacing { get => (double?)GetValue(FixedLeftItemSpacingProperty); set => SetValue(FixedLeftItemSpacingProperty, value); }
        public double? FixedRightItemSpacing { get => (double?)GetValue(FixedRightItemSpacingProperty); set => SetValue(FixedRightItemSpacingProperty, value); }
        public double? FixedLeftIndent { get => (double?)GetValue(FixedLeftIndentProperty); set => SetValue(FixedLeftIndentProperty, value); }
        public double? FixedRightIndent { get => (double?)GetValue(FixedRightIndentProperty); set => SetValue(FixedRightIndentProperty, value); }
        public LayoutItemAlignment? ItemAlignment { get => (LayoutItemAlignment?)GetValue(ItemAlignmentProperty); set => SetValue(ItemAlignmentProperty, value); }

        public ObservableCollection<ToolbarItemBase> Items { get => items; }

        protected internal PageView View { get => (PageView)base.View; }
        protected internal ToolbarNavigationButton BackButton { get => backButton; }
        protected internal string BackPageName { get => backPageName; set => backPageName = value; }

        protected internal DXStackLayout LeftPanel { get => View?.LeftPanel; }
        protected internal DXStackLayout MainPanel { get => View?.MainPanel; }
        protected internal DXStackLayout RightPanel { get => View?.RightPanel; }

        /// <summary>
        /// Raised with BackPageName by the back button, and with its own PageName by each
        /// ToolbarNavigationButton in Items.
        /// </summary>
        protected internal event EventHandler<ValueEventArgs<string>> Navigate;

        protected internal new PageView GetView() => (PageView)base.GetView();
        /// <summary>
        /// Each value resolves to the page's setting, then the parent DXToolbar's, then 0 or Start.
        /// For example, with FixedLeftIndent null and a toolbar FixedLeftIndent of 8, a visible
        /// back button gives LeftPanel a right margin of 8. Hiding it when no other left item is
        /// visible drops the margin to zero, so no gap sits beside an empty panel.
        /// </summary>
        protected internal void UpdateView() {
            if(View != null) {
                var toolbar = (DXToolbar)Parent;
                LeftPanel.ItemSpacing = FixedLeftItemSpacing ?? toolbar?.FixedLeftItemSpacing ?? 0;
                MainPanel.ItemSpacing = ItemSpacing ?? toolbar?.ItemSpacing ?? 0;
                RightPanel.ItemSpacing = FixedRightItemSpacing ?? toolbar?.FixedRightItemSpacing ?? 0;
                bool leftPanelHasVisibleChild = LeftPanel.Children.Any(x => x.IsVisible);
                bool rightPanelHasVisibleChild = RightPanel.Children.Any(x => x.IsVisible);
                double leftIndent = FixedLeftIndent ?? toolbar?.FixedLeftIndent ?? 0;
                double rightIndent = FixedRightIndent ?? toolbar?.FixedRightIndent ?? 0;
                LeftPanel.Margin = leftPanelHasVisibleChild ? new Thickness(0, 0, leftIndent, 0) : new Thickness();
                RightPanel.Margin = rightPanelHasVisibleChild ? new Thickness(rightIndent, 0, 0, 0) : new Thickness();
                MainPanel.ItemAlignment = ItemAlignment ?? toolbar?.ItemAlignment ?? LayoutItemAlignment.Start;
            }
        }

        /// <summary>
        /// Creates the collection and back button that OnShowBackButtonChanged, InitView and the
        /// item handlers dereference. The back button joins the logical children, but it gets no
        /// PlacementChanged or IsVisibleChanged subscription; its visibility goes through
        /// OnShowBackButtonChanged instead.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            items = new DXObservableCollection<ToolbarItemBase>();
            items.ItemsAdded += OnItemsAdded;
            items.ItemsRemoved += OnItemsRemoved;

            backButton = new ToolbarNavigationButton();
            backButton.Placement = ToolbarItemPlacement.FixedLeft;
            backButton.Icon = ImageSource.FromFile("dxe_arrow_back");
            backButton.IsVisible = ShowBackButton;
            backButton.Placement = ToolbarItemPlacement.FixedLeft;
            backButton.Clicked += OnBackButtonClicked;
            LogicalChildrenCore.Add(backButton);
        }
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            ToolbarToggleButton.SetIsGroupScope(this, true);
        }
        protected override PageView CreateView() {
            return new PageView();
        }
        /// <summary>
        /// The back button goes in first so it holds slot 0 of the left panel ahead of FixedLeft
        /// items, whose insert indices are offset by one. Items then follow in collection order, so
        /// each insert index already exists.
        /// </summary>
        protected override void InitView() {
            base.InitView();
            AddItemToPanel(backButton);
            foreach(var item in items)
                AddItemToPanel(item);
            UpdateView();
        }

        /// <summary>
        /// The index is the item's position among the Items that share its current Placement, so
        /// panel order follows collection order. With Items [A left, B main, C left], C gets index
        /// 1 and lands at left-panel slot 2, after the back button and A.
        /// </summary>
        void AddItemToPanel(ToolbarItemBase item) {
            int indexInPanel = Items.Where(x => x.Placement == item.Placement).IndexOf(x => x == item);
            switch(item.Placement) {
                case ToolbarItemPlacement.FixedLeft:
                    LeftPanel.Children.Insert(indexInPanel + 1, item.GetView());
                    break;
                case ToolbarItemPlacement.FixedRight:
                    RightPanel.Children.Insert(indexInPanel, item.GetView());
                    break;
                default:
                    MainPanel.Children.Insert(indexInPanel, item.GetView());
                    break;
            }
        }
        /// <summary>
        /// Removes from all three panels because after PlacementChanged the old placement is no
        /// longer known.
        /// </summary>
        void RemoveItemFromPanel(ToolbarItemBase item) {
            LeftPanel.Children.Remove(item.GetView());
            RightPanel.Children.Remove(item.GetView());
            MainPanel.Children.Remove(item.GetView());
        }
        void OnBackButtonClicked(object sender, EventArgs e) {
            if(Navigate != null)
                Navigate(this, new ValueEventArgs<string>(backPageName));
        }
        /// <summary>
        /// Removing and re-adding puts the item at its position within its new placement's panel.
        /// Without a view there is nothing to move, since InitView will place it.
        /// </summary>
        void OnItemPlacementChanged(object sender, EventArgs e) {
            if(View != null) {
                RemoveItemFromPanel((ToolbarItemBase)sender);
                AddItemToPanel((ToolbarItemBase)sender);
                UpdateView();
            }
        }
        /// <summary>
        /// A visibility change can empty or refill a fixed panel, and that decides whether the
        /// panel's indent margin applies.
        /// </summary>
        void OnItemIsVisibleChanged(object sender, EventArgs e) {
            UpdateView();
        }
        void OnNavigationButtonClicked(object sender, EventArgs e) {
            if(Navigate != null)
                Navigate(this, new ValueEventArgs<string>(((ToolbarNavigationButton)sender).PageName));
        }
        /// <summary>
        /// Without a view, only the logical child and the subscriptions are set up, and InitView
        /// inserts the items later. Navigation buttons also get a click handler, so they raise
        /// Navigate with their own PageName.
        /// </summary>
        void OnItemsAdded(object sender, DXObservableCollectionChangedEventArgs<ToolbarItemBase> e) {
            foreach(var item in e.Items) {
                LogicalChildrenCore.Add(item);
                if(View != null) {
                    AddItemToPanel(item);
                    UpdateView();
                }
                item.PlacementChanged += OnItemPlacementChanged;
                item.IsVisibleChanged += OnItemIsVisibleChanged;
                if(item is ToolbarNavigationButton toolbarNavigationButton)
                    toolbarNavigationButton.Clicked += OnNavigationButtonClicked;
            }
        }
        /// <summary>
        /// Unsubscribing here stops removed items from still triggering layout updates or
        /// navigation on this page.
        /// </summary>
        void OnItemsRemoved(object sender, DXObservableCollectionChangedEventArgs<ToolbarItemBase> e) {
            foreach(var item in e.Items) {
                LogicalChildrenCore.Remove(item);
                if (View != null) {
                    RemoveItemFromPanel(item);
                    UpdateView();
                }
                item.PlacementChanged -= OnItemPlacementChanged;
                item.IsVisibleChanged -= OnItemIsVisibleChanged;
                if(item is ToolbarNavigationButton toolbarNavigationButton)
                    toolbarNavigationButton.Clicked -= OnNavigationButtonClicked;
            }
        }
        void OnShowBackButtonChanged() {
            backButton.IsVisible = ShowBackButton;
            UpdateView();
        }

        /// <summary>
        /// The main panel sits inside a horizontal scroll view with a hidden scroll bar, so main
        /// items that overflow can scroll. The left and right panels stay outside that scroll view.
        /// </summary>
        protected internal class PageView : DXDockLayout {
            public DXStackLayout LeftPanel { get; }
            public DXStackLayout RightPanel { get; }
            public DXScrollView ScrollView { get; }
            public DXStackLayout MainPanel { get; }
            public DXDockLayout LeftAndMainContainer { get; }

            /// <summary>
            /// Scale applied to the left-and-main container and to the right panel; 1 means
            /// unscaled.
            /// </summary>
            double dxScale = 1;

            public double DXScale { get => dxScale; set { dxScale = value; UpdateScale(); } }

            public PageView() {
                RightPanel = new DXStackLayout() { Orientation = StackOrientation.Horizontal };
                DXDockLayout.SetDock(RightPanel, Dock.Right);
                Children.Add(RightPanel);

                LeftAndMainContainer = new DXDockLayout();
                LeftPanel = new DXStackLayout() { Orientation = StackOrientation.Horizontal };
                DXDockLayout.SetDock(LeftPanel, Dock.Left);
                LeftAndMainContainer.Children.Add(LeftPanel);

                ScrollView = new DXScrollView() { IsScrollBarVisible = false, Orientation = ScrollOrientation.Horizontal };
                MainPanel = new DXStackLayout() { Orientation = StackOrientation.Horizontal };
                ScrollView.Content = MainPanel;
                LeftAndMainContainer.Children.Add(ScrollView);

                Children.Add(LeftAndMainContainer);
            }
            /// <summary>
            /// The scale is reapplied after each measure because UpdateScale reads the container's
            /// DesiredSize, which the measure has just refreshed.
            /// </summary>
            protected override Size MeasureCore(Size s) {
                Size result = base.MeasureCore(s);
                UpdateScale();
                return result;
            }

            /// <summary>
            /// When the content is narrower than the container, the anchor moves to the content's
            /// centre. A desired width of 200 in a container 400 wide gives AnchorX 100 / 400 =
            /// 0.25, so scaling pivots around the content rather than the empty space. Otherwise,
            /// and at scale 1, the anchor stays at 0.5.
            /// </summary>
            void UpdateScale() {
                LeftAndMainContainer.Scale = dxScale;
                RightPanel.Scale = dxScale;
                if (dxScale == 1) {
                    LeftAndMainContainer.AnchorX = 0.5;
                    return;
                }
                if (LeftAndMainContainer.DesiredSize.Width < LeftAndMainContainer.Width) {
                    double contentCenterX = LeftAndMainContainer.DesiredSize.Width / 2;
                    LeftAndMainContainer.AnchorX = contentCenterX / LeftAndMainContainer.Width;
                    return;
                }
                LeftAndMainContainer.AnchorX = 0.5;
            }
        }
    }
}
