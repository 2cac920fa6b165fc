/*
 * Lets NativeViewController rebuild or refresh the native list, scroll it, hide its swipe actions
 * and move a row, and check through IsDisposed whether the list is gone.
 */
using System;

namespace DevExpress.Maui.CollectionView.Internal {
    /// <summary>
    /// The native list as NativeViewController drives it.
    /// </summary>
    public interface INativeView {
        bool IsDisposed();
        void Rebuild();
        void UpdateItems();
        void UpdateItemOnIOS(int index);
        void ScrollTo(int index, DevExpress.Maui.Core.DXScrollToPosition position);
        void HideSwipeItems(bool animated);
        void MoveItem(int fromVisibleIndex, int toVisibleIndex, Action updateDataSource, Action completeAction, bool animate);
    }
}
