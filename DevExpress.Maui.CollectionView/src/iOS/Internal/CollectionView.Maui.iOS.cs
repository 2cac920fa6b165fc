/*
 * Serves the native iOS list as its item-view and swipe-item provider, and answers its callbacks
 * from the collection view and its ItemViewProvider. Each item's ViewInfo is wrapped in a
 * DXViewContainer, and the two link to each other through weak references stored in Tag and DXTag.
 * Header and footer each reuse one shared container. Swipe queries read the swipe container from
 * the visible item's element. A container's layout request becomes a
 * NativeViewController.UpdateItemOnIOS call for that item's index.
 */
namespace DevExpress.Maui.CollectionView.iOS.Internal {
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Core.iOS.Internal;
    using DevExpress.Maui.CollectionView.Internal;
    using DevExpress.iOS.ListView;
    using Foundation;
    using ObjCRuntime;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using UIKit;

    public class ViewProvider : NSObject, IDXListItemViewProvider, IDXSwipeItemsViewProvider {
        /// <summary>
        /// The collection view is held weakly, so this provider does not keep it alive.
        /// </summary>
        readonly WeakReference collectionViewRef;
        /// <summary>
        /// Passed to each item container as its layout callback. It routes to
        /// OnDXViewContainerSetNeedsLayout.
        /// </summary>
        readonly WeakAction<ViewProvider, DXViewContainer> onDXViewContainerSetNeedsLayout;

        IZenbeDor CollectionView { get { return (IZenbeDor)collectionViewRef.Target; } }
        /// <summary>
        /// Requires the collection view to be a ZenbeDorBase, or the cast throws.
        /// </summary>
        ItemViewProvider Provider { get { return ((ZenbeDorBase)CollectionView).ItemViewProvider; } }

        internal ViewProvider(IZenbeDor collectionView) {
            this.collectionViewRef = new WeakReference(collectionView);
            this.onDXViewContainerSetNeedsLayout = new WeakAction<ViewProvider, DXViewContainer>(this, (x, a) => x.OnDXViewContainerSetNeedsLayout(a));
        }

        public IReadOnlyDictionary<int, DXViewContainer> GetVisibleViews() {
            // Maps each visible index to its container. An index whose container was never
            // assigned or has been collected maps to null.
            return Provider.GetVisibleViews().ToDictionary(x => x.Key, x => GetContainer(x.Value));
        }
        DXViewContainer GetContainer(ItemViewProvider.ViewInfo view) {
            // A null Tag gives null. Any Tag that is not a WeakReference makes the cast throw.
            return ((WeakReference)view.Tag)?.Target as DXViewContainer;
        }
        ItemViewProvider.ViewInfo GetView(DXViewContainer container) {
            return (ItemViewProvider.ViewInfo)((WeakReference)container.DXTag)?.Target;
        }
        /// <summary>
        /// The two objects reference each other only weakly, so neither keeps the other alive.
        /// </summary>
        void Assign(ItemViewProvider.ViewInfo view, DXViewContainer container) {
            view.Tag = new WeakReference(container);
            container.DXTag = new WeakReference(view);
        }

        void OnDXViewContainerSetNeedsLayout(DXViewContainer container) {
            // A container with no linked, live ViewInfo yields -1 and is ignored.
            int index = GetView(container)?.Index ?? -1;
            if(index < 0)
                return;
            ((ZenbeDorBase)CollectionView).NativeViewController.UpdateItemOnIOS(index);
        }

        /// <summary>
        /// Only item rows are bound. The measure cache is cleared so that the rebound content is
        /// measured again.
        /// </summary>
        public void EnableView(UIView view, int index, bool invalidateBindingContext) {
            if(!CollectionView.IsItem(index)) return;
            DXViewContainer container = view as DXViewContainer;
            ItemViewProvider.ViewInfo viewInfo = GetView(container);
            Provider.EnableView(viewInfo, index, invalidateBindingContext);
            container.ClearMeasureCache();
            // Group rows keep their ripple settings as they are. Other rows get a ripple only when
            // the collection view enables it and the element itself is enabled.
            if(CollectionView.GetViewTypeByIndex(index) != ItemViewType.Group) {
                container.UseRippleEffect = CollectionView.UseRippleEffect && viewInfo.Element.IsEnabled;
                container.RippleColor = CollectionView.RippleColor.ToUIColorDX();
                container.RippleEffectPosition = CollectionView.RippleEffectPosition;
            }
        }
        /// <summary>
        /// Header and footer each have one shared container, created on first request and kept only
        /// weakly. Once collected, a new container is created on the next request.
        /// </summary>
        WeakReference headerViewRef, footerViewRef;
        /// <summary>
        /// Header and footer requests return their shared containers. An item request reuses the
        /// container linked to its ViewInfo while that container is alive, and otherwise creates
        /// and links a new one.
        /// </summary>
        public UIView RequestViewByIndex(int index, int viewType) {
            if(viewType == (int)ItemViewType.Header) {
                DXViewContainer header = headerViewRef?.Target as DXViewContainer;
                if(header == null)
                    headerViewRef = new WeakReference(header = new DXViewContainer(((ZenbeDorBase)CollectionView).HeaderContentPresenter, true, null));
                return header;
            }
            if(viewType == (int)ItemViewType.Footer) {
                DXViewContainer footer = footerViewRef?.Target as DXViewContainer;
                if(footer == null)
                    footerViewRef = new WeakReference(footer = new DXViewContainer(((ZenbeDorBase)CollectionView).FooterContentPresenter, true, null));
                return footer;
            }
            ItemViewProvider.ViewInfo viewInfo = Provider.GetView(index);
            DXViewContainer container = GetContainer(viewInfo);
            if(container == null) {
                // Only item containers get the layout callback. Header and footer containers are
                // given null.
                container = new DXViewContainer(viewInfo.Element, true, onDXViewContainerSetNeedsLayout.Invoke);
                Assign(viewInfo, container);
            }
            return container;
        }
       
        bool CheckView(UIView view, int index) {
            // Non-item rows never match.
            if(!CollectionView.IsItem(index)) return false;
            DXViewContainer container = view as DXViewContainer;
            ItemViewProvider.ViewInfo viewInfo = GetView(container);
            return Provider.CheckView(viewInfo, index);
        }
        
        void RecycleView(UIView view, int index, int viewType) {
            // Header and footer containers are shared, so they are never handed back to the
            // provider.
            if(viewType == (int)ItemViewType.Header || viewType == (int)ItemViewType.Footer) {
                return;
            }
            DXViewContainer container = view as DXViewContainer;
            ItemViewProvider.ViewInfo viewInfo = GetView(container);
            Provider.RecycleView(viewInfo, index);
            container.Update = null;
        }

        /// <summary>
        /// New containers are built on every call from the visible swipe items. The result is null
        /// when the row's element is not a swipe container. Sizes and colors use the same
        /// visible-only filter, so the three lists line up by position.
        /// </summary>
        public NSMutableArray<UIView> GetSwipeViews(int visibleIndex, DXSwipeGroup swipeGroup) {
            ISwipeContainer container = GetSwipeContainer(visibleIndex);
            if(container == null) return null;
            NSMutableArray<UIView> res = new NSMutableArray<UIView>();
            foreach(ISwipeItem item in GetSwipeItems(container, swipeGroup, true)) {
                DXViewContainer contentView = new DXViewContainer((Microsoft.Maui.Controls.VisualElement)item.View, (Microsoft.Maui.Controls.DataTemplate)null);
                res.Add(contentView);
            }
            return res;
        }
        public NSMutableArray<NSNumber> GetSwipeViewSizes(int containerIndex, DXSwipeGroup swipeGroup) {
            ISwipeContainer container = GetSwipeContainer(containerIndex);
            if(container == null) return null;
            NSMutableArray<NSNumber> res = new NSMutableArray<NSNumber>();
            foreach(ISwipeItem item in GetSwipeItems(container, swipeGroup, true)) {
                res.Add(new NSNumber(item.Size));
            }
            return res;
        }
        public NSMutableArray<UIColor> GetSwipeViewColors(int containerIndex, DXSwipeGroup swipeGroup) {
            ISwipeContainer container = GetSwipeContainer(containerIndex);
            if(container == null) return null;
            NSMutableArray<UIColor> res = new NSMutableArray<UIColor>();
            foreach(ISwipeItem item in GetSwipeItems(container, swipeGroup, true)) {
                res.Add(item.BackgroundColor.ToUIColorDX());
            }
            return res;
        }

        NSMutableArray<UIView> IDXSwipeItemsViewProvider.GetSwipeViews(int containerIndex, DXSwipeGroup swipeGroup) {
            return GetSwipeViews(containerIndex, swipeGroup);
        }
        NSMutableArray<NSNumber> IDXSwipeItemsViewProvider.GetSwipeViewSizes(int containerIndex, DXSwipeGroup swipeGroup) {
            return GetSwipeViewSizes(containerIndex, swipeGroup);
        }
        NSMutableArray<UIColor> IDXSwipeItemsViewProvider.GetSwipeViewColors(int containerIndex, DXSwipeGroup swipeGroup) {
            return GetSwipeViewColors(containerIndex, swipeGroup);
        }

        void IDXSwipeItemsViewProvider.RecycleViews(NSMutableArray<UIView> views, int containerIndex, DXSwipeGroup swipeGroup) {
        }

        bool IDXSwipeItemsViewProvider.IsSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            return IsSwipeAllowed(containerIndex, swipeGroup);
        }
        bool IDXSwipeItemsViewProvider.IsFullSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            return IsFullSwipeAllowed(containerIndex, swipeGroup);
        }

        /// <summary>
        /// The native list's count is the collection view's node count.
        /// </summary>
        int IDXListItemViewProvider.ItemCount { get { return CollectionView.NodeCount; } }
		bool IDXListItemViewProvider.IsItemsSourceGrouped => CollectionView.IsItemsSourceGrouped;
		UIView IDXListItemViewProvider.GetViewByIndex(int index, int viewType) {
            return RequestViewByIndex(index, viewType);
        }
        void IDXListItemViewProvider.UpdateView(UIView view, int index, bool invalidateBindingContext) {
            EnableView(view, index, invalidateBindingContext);
        }

        bool IDXListItemViewProvider.CheckView(UIView view, int index) {
            return CheckView(view, index);
        }

        void IDXListItemViewProvider.RecycleView(UIView view, int index, int viewType) {
            RecycleView(view, index, viewType);
        }

        int IDXListItemViewProvider.GetViewTypeByIndex(int visibleIndex) {
            return (int)CollectionView.GetViewTypeByIndex(visibleIndex);
        }

        int IDXListItemViewProvider.CalculateNodePosition(int itemVisibleIndex) {
            return CollectionView.CalculateNodePosition(itemVisibleIndex);
        }

        int IDXListItemViewProvider.GetStartVisibleIndexInNodeByItem(int itemVisibleIndex) {
            return CollectionView.GetStartVisibleIndexInNodeByItem(itemVisibleIndex);
        }

        int IDXListItemViewProvider.GetEndVisibleIndexInNodeByItem(int itemVisibleIndex) {
            return CollectionView.GetEndVisibleIndexInNodeByItem(itemVisibleIndex);
        }

        int IDXListItemViewProvider.GetStartVisibleIndexInNode(int nodePosition) {
            return CollectionView.GetStartVisibleIndexInNode(nodePosition);
        }

        internal ISwipeContainer GetSwipeContainer(int visibleIndex) {
            return Provider.GetVisibleView(visibleIndex)?.Element as ISwipeContainer;
        }
        internal IEnumerable<ISwipeItem> GetSwipeItems(ISwipeContainer container, DXSwipeGroup swipeGroup, bool visibleOnly) {
            // Start selects the start items. Every other group selects the end items.
            IEnumerable<ISwipeItem> res = swipeGroup == DXSwipeGroup.Start ? container.StartSwipeItems : container.EndSwipeItems;
            return visibleOnly ? res.Where(x => x.ActualIsVisible) : res;
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid layouts and non-item rows never allow a full swipe. Start checks the Start flag,
        /// and any other group checks the End flag.
        /// </summary>
        public bool IsFullSwipeAllowed(int visibleIndex, DXSwipeGroup swipeGroup) {
            if(CollectionView.IsGridLayout || !CollectionView.IsItem(visibleIndex)) return false;
            ISwipeContainer container = GetSwipeContainer(visibleIndex);
            if(container == null) return false;
            if(swipeGroup != DXSwipeGroup.Start)
                return container.FullSwipeMode.HasFlag(FullSwipeMode.End);
            return container.FullSwipeMode.HasFlag(FullSwipeMode.Start);
        }

        /// <summary>
        /// Raises the showing event for every item in the group, including hidden ones, and records
        /// any cancellation on the item. The swipe is allowed if any item is still ActualIsVisible
        /// afterward. For example, with two items where the handler cancels one, the swipe is
        /// allowed only if the other is still visible.
        /// </summary>
        public bool IsSwipeAllowed(int visibleIndex, DXSwipeGroup swipeGroup) {
            if(CollectionView.IsGridLayout || !CollectionView.IsItem(visibleIndex)) return false;
            ISwipeContainer container = GetSwipeContainer(visibleIndex);
            if(container == null) return false;
            IEnumerable<ISwipeItem> items = GetSwipeItems(container, swipeGroup, false);
            foreach(ISwipeItem item in items) {
                // Clearing the flag first keeps an earlier cancellation from carrying over.
                item.IsCanceled = false;
                if(!CollectionView.RaiseSwipeItemShowing(item, visibleIndex, swipeGroup == DXSwipeGroup.Start)) {
                    item.IsCanceled = true;
                }
            }
            // Evaluated after all the events have run, so it sees their results.
            return items.Any(x => x.ActualIsVisible);
        }

        /// <summary>
        /// Returns null when the info is not an ElementViewInfo.
        /// </summary>
        internal ElementViewInfo TestGetInfo(int index) { return CollectionView.GetInfo(index, false) as ElementViewInfo; }
    }

    public static class TypeExtensions {
        /// <summary>
        /// Horizontal maps to Horizontal, and every other value maps to Vertical.
        /// </summary>
        public static DXListViewOrientation ToNative(this LayoutOrientation layoutOrientation) {
            if(layoutOrientation == LayoutOrientation.Horizontal)
                return DXListViewOrientation.Horizontal;
            return DXListViewOrientation.Vertical;
        }
    }
}
