/*
 * An abstract bindable view that lays out a scrollable list with an optional header row at visible
 * index 0 and an optional footer row at the end, and maps visible indexes to source indexes around
 * them. Its helpers (the native view controller, the children connector and ItemViewProvider) are
 * created lazily by EnsureCtor, so each getter that needs one creates them first. A change to a
 * header or footer property refreshes the matching content presenter, recomputes ScrollItemCount
 * and asks the native controller to update items. The controller calls back after each rebuild or
 * update, which lets the provider drop its pending rebinding flag. ItemViewProvider tracks the
 * views on screen by index and pools views that leave the screen per DataTemplate, so they can be
 * reused and rebound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using Rectangle = Microsoft.Maui.Graphics.Rect;

namespace DevExpress.Maui.CollectionView {
    public abstract class ZenbeDorBase : View, IDXViewController, IAppearanceOwner {
        /// <summary>
        /// Used only when header or footer content is plain data with no template; views and
        /// templated content get zero padding.
        /// </summary>
        static readonly Thickness DefaultHeaderAndFooterPadding = new Thickness(16);
        protected static readonly BindableProperty HeaderProperty;
        protected static readonly BindableProperty HeaderTemplateProperty;
        protected static readonly BindableProperty ShowHeaderProperty;
        protected static readonly BindableProperty FooterProperty;
        protected static readonly BindableProperty FooterTemplateProperty;
        protected static readonly BindableProperty ShowFooterProperty;
        protected static readonly BindableProperty IsRefreshingProperty;
        protected static readonly BindableProperty ScrollItemCountProperty;
        /// <summary>
        /// The key is what makes the read-only ScrollItemCount writable; the ScrollItemCount setter
        /// writes through it.
        /// </summary>
        protected internal static readonly BindablePropertyKey ScrollItemCountPropertyKey;
        DXChildrenConnector childrenConnector;
        ItemViewProvider itemViewProvider;
        NativeViewController nativeViewController;
        /// <summary>
        /// Guards EnsureCtor so the helpers are created once, by whichever runs first: the
        /// constructor or an earlier getter.
        /// </summary>
        bool isCtorInitialized;

        static ZenbeDorBase() {
            // Registers ZenbeDorHandler as the handler for this type before any property is
            // created.
            DevExpressHandlers.TryAddHandler<ZenbeDorBase, ZenbeDorHandler>();
            var registrar = new BPRegistrar<ZenbeDorBase>();
            // Each header or footer property change reruns the matching presenter update, which
            // also recomputes ScrollItemCount and refreshes items.
            HeaderProperty = registrar.Create<object>("Header", null, (x, ov, nv) => x.UpdateHeaderContentPresenter(), bindingMode: BindingMode.OneWay);
            HeaderTemplateProperty = registrar.Create<DataTemplate>("HeaderTemplate", null, (x, ov, nv) => x.UpdateHeaderContentPresenter(), bindingMode: BindingMode.OneWay);
            ShowHeaderProperty = registrar.Create<bool>("ShowHeader", true, (x, ov, nv) => x.UpdateHeaderContentPresenter(), bindingMode: BindingMode.OneWay);
            FooterProperty = registrar.Create<object>("Footer", null, (x, ov, nv) => x.UpdateFooterContentPresenter(), bindingMode: BindingMode.OneWay);
            FooterTemplateProperty = registrar.Create<DataTemplate>("FooterTemplate", null, (x, ov, nv) => x.UpdateFooterContentPresenter(), bindingMode: BindingMode.OneWay);
            ShowFooterProperty = registrar.Create<bool>("ShowFooter", true, (x, ov, nv) => x.UpdateFooterContentPresenter(), bindingMode: BindingMode.OneWay);
            // TwoWay lets a value set on the view flow back to its source; while it is true,
            // NativeViewUpdateItems returns without doing any work.
            IsRefreshingProperty = registrar.Create<bool>("IsRefreshing", false, bindingMode: BindingMode.TwoWay);

            ScrollItemCountPropertyKey = registrar.CreateReadOnly<int>("ScrollItemCount", 0);
            ScrollItemCountProperty = ScrollItemCountPropertyKey.BindableProperty;
        }

        protected internal object Header {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        protected internal DataTemplate HeaderTemplate {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }
        protected internal bool ShowHeader {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }

        protected internal object Footer {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }
        protected internal DataTemplate FooterTemplate {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }
        protected internal bool ShowFooter {
            get { return (bool)GetValue(ShowFooterProperty); }
            set { SetValue(ShowFooterProperty, value); }
        }

        protected bool IsRefreshing {
            get { return (bool)GetValue(IsRefreshingProperty); }
            set { SetValue(IsRefreshingProperty, value); }
        }
        protected int ScrollItemCount {
            get { return (int)GetValue(ScrollItemCountProperty); }
            // Writes through the key, because SetValue on the read-only property itself would
            // throw.
            set { SetValue(ScrollItemCountPropertyKey, value); }
        }

        public bool IsInitialized { get; private set; }

        protected internal DXObservableCollection<Element> LogicalChildrenCore { get { return ChildrenConnector.LogicalChildren; } }
        /// <summary>
        /// These getters call EnsureCtor, so code that runs before the constructor body still gets
        /// a created object.
        /// </summary>
        internal NativeViewController NativeViewController {
            get {
                EnsureCtor();
                return nativeViewController;
            }
        }
        internal ItemViewProvider ItemViewProvider {
            get {
                EnsureCtor();
                return itemViewProvider;
            }
        }
        /// <summary>
        /// True only when ShowHeader is on and there is something to show. For example, ShowHeader
        /// true with both Header and HeaderTemplate null counts as no header, so index 0 is not
        /// reserved.
        /// </summary>
        internal bool ActualShowHeader {
            get { return ShowHeader && (Header != null || HeaderTemplate != null); }
        }
        internal bool ActualShowFooter {
            get { return ShowFooter && (Footer != null || FooterTemplate != null); }
        }
        internal DXContentPresenter HeaderContentPresenter { get; }
        internal DXContentPresenter FooterContentPresenter { get; }

        DXChildrenConnector ChildrenConnector {
            get {
                EnsureCtor();
                return childrenConnector;
            }
        }

        public ZenbeDorBase() {
            // EnsureCtor must run first so that LogicalChildrenCore exists before the presenters
            // are added to it.
            EnsureCtor();

            // Property callbacks that fire before these presenters are assigned see null and
            // return early.
            HeaderContentPresenter = new DXContentPresenter() { FontSize = 24, Padding = DefaultHeaderAndFooterPadding};
            FooterContentPresenter = new DXContentPresenter() { FontSize = 24, Padding = DefaultHeaderAndFooterPadding};
            LogicalChildrenCore.Add(HeaderContentPresenter);
            LogicalChildrenCore.Add(FooterContentPresenter);
            // Applies the current header and footer values and computes the first ScrollItemCount.
            UpdateHeaderContentPresenter();
            UpdateFooterContentPresenter();
        }

        /// <summary>
        /// OnInitialized runs at most once; later calls return at once.
        /// </summary>
        public void Initialize() {
            if (IsInitialized)
                return;
            IsInitialized = true;
            OnInitialized();
        }
        public void ScrollTo(int scrollIndex, DXScrollToPosition position) {
            NativeViewController?.ScrollTo(scrollIndex, position);
        }
        /// <summary>
        /// The whole call is skipped while IsRefreshing, including the binding-context
        /// invalidation, so a dataChanged request made during a refresh is not remembered here.
        /// </summary>
        protected internal void NativeViewUpdateItems(bool dataChanged = false) {
            if (IsRefreshing)
                return;

            // Marks the visible views for rebinding, so EnableView resets BindingContext even when
            // the data object is the same reference.
            if (dataChanged)
                ItemViewProvider.InvalidateBindingContext();
            NativeViewController.UpdateItems();
        }
        /// <summary>
        /// Unlike NativeViewUpdateItems, a rebuild runs even while IsRefreshing.
        /// </summary>
        protected internal void NativeViewRebuild(bool dataChanged = false) {
            if (dataChanged)
                ItemViewProvider.InvalidateBindingContext();
            NativeViewController.Rebuild();
        }

        /// <summary>
        /// OnBeforeCtor and then OnAfterCtor run once. Because the first call comes from the base
        /// constructor, overrides must not rely on state set in derived constructor bodies.
        /// </summary>
        protected void EnsureCtor() {
            if (isCtorInitialized)
                return;
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
        }
        protected virtual void OnBeforeCtor() {
            // The four callbacks let the controller call back before and after each rebuild and
            // each item update.
            this.nativeViewController = new NativeViewController(Dispatcher, OnBeforeNativeViewRebuild, OnBeforeNativeViewUpdateItems, OnAfterNativeViewRebuild, OnAfterNativeViewUpdateItems);
            // The first callback throws NotSupportedException for any child reported as visible;
            // the second ignores every call.
            this.childrenConnector = new DXChildrenConnector(this, (child, index, isVisibleChild) => {
                if(isVisibleChild)
                    throw new NotSupportedException();
            }, (child, index, isVisibleChild) => { }, subscribeChildren: false);
            // The cast throws InvalidCastException if the derived type does not implement
            // IZenbeDor.
            this.itemViewProvider = new ItemViewProvider((IZenbeDor)this);
        }
        protected virtual void OnAfterCtor() { }
        protected virtual void OnInitialized() { }

        /// <summary>
        /// Initialization happens the first time the view gets a non-null parent.
        /// </summary>
        protected override void OnParentSet() {
            if (Parent != null)
                Initialize();
            base.OnParentSet();
        }
        protected override void OnHandlerChanged() {
            // Drops every pooled and visible view record after a handler change, so later requests
            // create views anew.
            base.OnHandlerChanged();
            ItemViewProvider.Clear();
        }
        protected virtual void OnBeforeNativeViewRebuild() {
        }
        protected virtual void OnBeforeNativeViewUpdateItems() {
        }
        /// <summary>
        /// Both after-callbacks clear the pending rebinding flag, so it lasts for one update pass
        /// only.
        /// </summary>
        protected virtual void OnAfterNativeViewRebuild() {
            ItemViewProvider.OnUpdateCompleted();
        }
        protected virtual void OnAfterNativeViewUpdateItems() {
            ItemViewProvider.OnUpdateCompleted();
        }
        protected void UpdateScrollItemCount() {
            ScrollItemCount = GetScrollItemCount();
        }
        protected bool IsItem(int index) {
            return !IsHeader(index) && !IsFooter(index);
        }
        protected bool IsHeader(int index) {
            return ActualShowHeader && index == 0;
        }
        /// <summary>
        /// Every index from the last scroll position onward counts as footer. For example, if
        /// GetScrollItemCount returns 7, indexes 6 and above are footer.
        /// </summary>
        protected bool IsFooter(int index) {
            return ActualShowFooter && index >= GetScrollItemCount() - 1;
        }
        /// <summary>
        /// The header check wins. With both rows shown and a count of 1, index 0 passes both checks
        /// but returns Header.
        /// </summary>
        protected ItemViewType GetViewTypeByIndex(int visibleIndex) {
            if (IsHeader(visibleIndex))
                return ItemViewType.Header;
            if (IsFooter(visibleIndex))
                return ItemViewType.Footer;
            return GetItemViewTypeByIndex(visibleIndex);
        }
        /// <summary>
        /// With a header, rows shift by one: visible index 3 is source index 2, and visible index 0
        /// maps to -1, the header itself.
        /// </summary>
        protected int TransformVisibleIndexToSourceIndex(int index) {
            if (!ActualShowHeader)
                return index;
            return index - 1;
        }
        protected int TransformSourceIndexToVisibleIndex(int index) {
            if (!ActualShowHeader)
                return index;
            return index + 1;
        }
        protected abstract int GetScrollItemCount();
        protected abstract ItemViewType GetItemViewTypeByIndex(int visibleIndex);

        /// <summary>
        /// Returns early when a property callback runs before the constructor has set the
        /// presenter.
        /// </summary>
        void UpdateHeaderContentPresenter() {
            if (HeaderContentPresenter == null)
                return;
            HeaderContentPresenter.Content = Header;

            // A DataTemplateSelector is also a DataTemplate, so it goes to ContentTemplateSelector
            // and ContentTemplate is cleared. Setting either slot clears the other.
            var selector = HeaderTemplate as DataTemplateSelector;
            if (selector != null) {
                HeaderContentPresenter.ContentTemplate = null;
                HeaderContentPresenter.ContentTemplateSelector = selector;
            } else {
                HeaderContentPresenter.ContentTemplate = HeaderTemplate;
                HeaderContentPresenter.ContentTemplateSelector = null;
            }
            // For example, a string header with no template gets 16 on every side, while a View
            // header or any template gets zero.
            HeaderContentPresenter.Padding = !(Header is View) && HeaderTemplate == null ? DefaultHeaderAndFooterPadding : Thickness.Zero;

            // Header visibility changes the row count, so the count is recomputed first; items are
            // then updated unless refreshing.
            UpdateScrollItemCount();
            NativeViewUpdateItems();
        }
        void UpdateFooterContentPresenter() {
            if (FooterContentPresenter == null)
                return;
            FooterContentPresenter.Content = Footer;
            var selector = FooterTemplate as DataTemplateSelector;
            if (selector != null) {
                FooterContentPresenter.ContentTemplate = null;
                FooterContentPresenter.ContentTemplateSelector = selector;
            } else {
                FooterContentPresenter.ContentTemplate = FooterTemplate;
                FooterContentPresenter.ContentTemplateSelector = null;
            }
            FooterContentPresenter.Padding = !(Footer is View) && FooterTemplate == null ? DefaultHeaderAndFooterPadding : Thickness.Zero;

            UpdateScrollItemCount();
            NativeViewUpdateItems();
        }

        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        /// <summary>
        /// An explicit interface event over a private backing event; OnAppearanceChanged raises it
        /// with the theme flag.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
    }
    /// <summary>
    /// Tracks which view sits at each visible index and keeps per-template pools of recycled views,
    /// so a pooled view is handed out only for an index that needs its template.
    /// </summary>
    class ItemViewProvider {
        /// <summary>
        /// A per-template stack of recycled views, taken back out last in, first out.
        /// </summary>
        readonly Dictionary<DataTemplate, List<ViewInfo>> cache;
        readonly Dictionary<int, ViewInfo> visibleViews;
        bool invalidateBindingContext;

        IZenbeDor CollectionView { get; }
        public ItemViewProvider(IZenbeDor collectionView) {
            CollectionView = collectionView;
            cache = new Dictionary<DataTemplate, List<ViewInfo>>();
            visibleViews = new Dictionary<int, ViewInfo>();
        }

        /// <summary>
        /// The flag is set only when at least one view is visible; with none, the call has no
        /// effect.
        /// </summary>
        public void InvalidateBindingContext() {
            if (visibleViews.Count > 0)
                invalidateBindingContext = true;
        }
        public void OnUpdateCompleted() {
            invalidateBindingContext = false;
        }
        public ViewInfo GetVisibleView(int index) {
            ViewInfo view;
            visibleViews.TryGetValue(index, out view);
            return view;
        }
        public IReadOnlyDictionary<int, ViewInfo> GetVisibleViews() {
            return visibleViews;
        }
        public IEnumerable<ViewInfo> GetAllViews() {
            return visibleViews.Values.Concat(cache.Values.SelectMany(x => x));
        }
        /// <summary>
        /// Pops a pooled view for the index's template or creates one, then records it at that
        /// index, overwriting any earlier entry.
        /// </summary>
        public ViewInfo GetView(int itemIndex) {
            bool isSelectedItemTemplate;
            var template = CollectionView.GetTemplate(itemIndex, out isSelectedItemTemplate);
            var newView = GetViewFromCache(template);
            if (newView == null)
                newView = CreateView(itemIndex, template, isSelectedItemTemplate);
            visibleViews[itemIndex] = newView;
            return newView;
        }
        public void EnableView(ViewInfo view, int itemIndex, bool invalidateBindingContext) {
            if (view == null)
                return;
            view.Index = itemIndex;
            var newBindingContext = CollectionView.GetInfo(itemIndex, true);
            // BindableObject raises no change when BindingContext is set to the same object. Under
            // invalidation, from the flag or from the argument, the context is nulled first so
            // that bindings re-evaluate.
            if ((this.invalidateBindingContext || invalidateBindingContext) && view.Element.BindingContext == newBindingContext)
                view.Element.BindingContext = null;
            view.Element.BindingContext = newBindingContext;
            // Selected-item rows go to the Selected visual state; every other view type goes to
            // Normal.
            if (CollectionView.GetViewTypeByIndex(itemIndex) == ItemViewType.SelectedItem)
                VisualStateManager.GoToState(view.Element, "Selected");
            else
                VisualStateManager.GoToState(view.Element, "Normal");
        }
        /// <summary>
        /// True when the view can stay at the index: either there is no view, or its template
        /// equals the one the index now needs.
        /// </summary>
        public bool CheckView(ViewInfo view, int index) {
            if (view == null)
                return true;
            bool isSelectedItemTemplate;
            var template = CollectionView.GetTemplate(index, out isSelectedItemTemplate);
            if(view.Template == template)
                return true;
            return false;
        }
        public void RecycleView(ViewInfo view, int index) {
            if (view == null)
                return;
            // Pools the view and frees its index; an Index of -1 marks it as not shown.
            AddViewToCache(view);
            visibleViews.Remove(index);
            view.Index = -1;
        }

        public void Clear() {
            cache.Clear();
            visibleViews.Clear();
        }

        ViewInfo GetViewFromCache(DataTemplate template) {
            List<ViewInfo> pool;
            if (!cache.TryGetValue(template, out pool))
                return null;
            if (pool.Count == 0)
                return null;
            // Takes from the end, so the removal needs no shifting.
            var view = pool[pool.Count - 1];
            pool.RemoveAt(pool.Count - 1);
            return view;
        }
        void AddViewToCache(ViewInfo x) {
            List<ViewInfo> pool;
            if (!cache.TryGetValue(x.Template, out pool)) {
                pool = new List<ViewInfo>(1);
                cache[x.Template] = pool;
            }
            pool.Add(x);
        }
        ViewInfo CreateView(int index, DataTemplate template, bool isSelectedItemTemplate) {
            var view = new ViewInfo(template);

            // The first binding uses GetInfo with false, whereas EnableView passes true.
            view.Element.BindingContext = CollectionView.GetInfo(index, false);
            // Only views from the regular template get VisualStatesHelper.UpdateState here;
            // selected-item views get their state in EnableView.
            if (!isSelectedItemTemplate)
                VisualStatesHelper.UpdateState(view.Element);
            ((ZenbeDorBase)CollectionView).LogicalChildrenCore.Add(view.Element);
            return view;
        }

        public class ViewInfo {
            public int Index { get; set; }
            public DataTemplate Template { get; }
            public VisualElement Element { get; }
            public object Tag { get; set; }

            public ViewInfo(DataTemplate template) {
                Template = template;
                // The template's content must be a VisualElement, otherwise the cast throws.
                Element = (VisualElement)Template.CreateContent();
            }
        }

        internal bool Test_InvalidateBindingContext { get { return invalidateBindingContext; } }
    }
}
