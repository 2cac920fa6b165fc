/*
 * Declares what the native list reads from the collection view and what it reports back to it. The
 * properties are the layout, separator, group header, ripple, refresh and header/footer values the
 * list renders with. The first block of methods answers per-row questions by visible index, and
 * the second carries the user's taps, drags, swipes, refresh and scroll gestures back.
 * GetItemHandleByVisibleIndex turns a visible index into a handle, and GetItem turns that handle
 * into the data item, the same pair that ISwipeItem.DoTap takes.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView.Internal {
    /// <summary>
    /// The collection view as its native list (handler, view provider and delegates) sees it:
    /// layout and appearance values, the rows by visible index, and the user's gestures.
    /// </summary>
    public interface IZenbeDor {
        Color BackgroundColor { get; }
        bool IsEnabled { get; }
        LayoutOrientation Orientation { get; }
        bool AllowCascadeUpdate { get; }
        bool ReduceSizeToContent { get; }
        bool IsScrollBarVisible { get; }
        bool AllowScrollsToTop { get; }
        double MinItemSize { get; }
        double ItemSize { get; }
        double ItemSpacing { get; }
        int ItemSpanCount { get; }
        double ItemSpanSpacing { get; }
        bool ItemSeparatorShowBeforeGroup { get; }
        Color ItemSeparatorColor { get; }
        double ItemSeparatorThickness { get; }
        Size ItemSeparatorCapMargin { get; }
        Color GroupItemSeparatorColor { get; }
        double GroupItemSeparatorThickness { get; }
        Size GroupItemSeparatorCapMargin { get; }
        double MinGroupHeaderSize { get; }
        double GroupHeaderSize { get; }
        Color IndicatorColor { get; }
        bool IsRefreshing { get; }
        bool IsPullToRefreshEnabled { get; }
        bool IsLoadMoreEnabled { get; }
        bool UseRippleEffect { get; }
        Color RippleColor { get; }
        RippleEffectPosition RippleEffectPosition { get; }
        bool IsGridLayout { get; }
        bool IsItemsSourceGrouped { get; }
        object Header { get; }
        DataTemplate HeaderTemplate { get; }
        bool ShowHeader { get; }
        object Footer { get; }
        DataTemplate FooterTemplate { get; }
        bool ShowFooter { get; }
        /// <summary>
        /// The number of node positions. CalculateNodePosition maps a visible index into this
        /// range, and the Start and End methods below give a node's bounding visible indices.
        /// </summary>
        int NodeCount { get; }

        ItemViewType GetViewTypeByIndex(int visibleIndex);
        DataTemplate GetTemplate(int visibleIndex, out bool isSelectedItemTemplate);
        object GetInfo(int visibleIndex, bool updateInfo);
        bool IsItem(int visibleIndex);
        int CalculateNodePosition(int visibleIndex);
        int GetStartVisibleIndexInNodeByItem(int visibleIndex);
        int GetEndVisibleIndexInNodeByItem(int visibleIndex);
        int GetStartVisibleIndexInNode(int nodePosition);
        int GetItemHandleByVisibleIndex(int visibleIndex);
        object GetItem(int itemHandle);

        bool CanDragItem(int sourceIndex);
        bool CanDropItem(int sourceIndex, int targetIndex);
        void Drop(int sourceIndex, int targetIndex);
        void ItemTap(int visibleIndex);
        void ItemTapConfirmed(int visibleIndex);
        void ItemDoubleTap(int visibleIndex);
        void ItemLongPress(int visibleIndex);
        bool CanLoadMoreExecute();
        bool CanPullToRefreshExecute();
        void StartLoadMore();
        void StartPullToRefresh();
        /// <summary>
        /// isStartSwipeItem tells which side of the row the swipe item is on, matching the two
        /// lists of ISwipeContainer.
        /// </summary>
        bool RaiseSwipeItemShowing(ISwipeItem swipeItem, int visibleIndex, bool isStartSwipeItem);
        /// <summary>
        /// Sends the scroll step and the new offset together with the range of visible indices and
        /// the viewport and extent sizes.
        /// </summary>
        void RaiseScrolled(double delta, double offset, int firstVisibleItemIndex, int lastVisibleItemIndex, double viewport, double extent);
    }
}
