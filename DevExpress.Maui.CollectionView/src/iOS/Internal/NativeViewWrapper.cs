using System;
using DevExpress.iOS.ListView;
using DevExpress.Maui.CollectionView.Internal;

namespace DevExpress.Maui.CollectionView.iOS.Internal {
    /// <summary>
    /// Lets NativeViewController drive the native DXListView; it holds the list weakly, so a
    /// controller that outlives the handler does not keep the native view alive.
    /// </summary>
    class NativeViewWrapper : INativeView {
        readonly WeakReference<DXListView> listViewRef;
        public NativeViewWrapper(DXListView listView) {
            listViewRef = new WeakReference<DXListView>(listView);
        }
        DXListView ListView => listViewRef.TryGetTarget(out var listView) ? listView : null;
        public bool IsDisposed() => ListView == null || ListView.Handle == IntPtr.Zero;
        public void Rebuild() => ListView?.Rebuild();
        public void UpdateItems() => ListView?.UpdateItems();
        public void UpdateItemOnIOS(int index) => ListView?.UpdateItem(index);
        /// <summary>
        /// The native list knows only start and end; anything else scrolls the item just into view.
        /// </summary>
        public void ScrollTo(int index, DevExpress.Maui.Core.DXScrollToPosition position) =>
            ListView?.ScrollToItem(index, position switch {
                DevExpress.Maui.Core.DXScrollToPosition.Start => DXScrollToPosition.Start,
                DevExpress.Maui.Core.DXScrollToPosition.End => DXScrollToPosition.End,
                _ => DXScrollToPosition.Unknown
            });
        public void HideSwipeItems(bool animated) => ListView?.HideSwipeItems(animated);
        public void MoveItem(int fromVisibleIndex, int toVisibleIndex, Action updateDataSource, Action completeAction, bool animate) =>
            ListView?.MoveItem(fromVisibleIndex, toVisibleIndex, updateDataSource, completeAction, animate);
    }
}
