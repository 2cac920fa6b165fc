/*
 * Describes a swipe item about to be shown and lets handlers cancel it. Set resets Cancel to
 * false, so a refilled instance starts uncanceled. Clear drops only the object references.
 */
namespace DevExpress.Maui.CollectionView;

using System.ComponentModel;

public class SwipeItemShowingEventArgs : CancelEventArgs {
    public SwipeItemBase SwipeItem { get; private set; }
    public int RowHandle { get; private set; }
    public object Item { get; private set; }
    public bool IsStartSwipeItem { get; private set; }

    internal SwipeItemShowingEventArgs() { }

    internal void Set(SwipeItemBase swipeItem, int rowHandle, object item, bool isStartSwipeItem) {
        SwipeItem = swipeItem;
        RowHandle = rowHandle;
        Item = item;
        IsStartSwipeItem = isStartSwipeItem;
        Cancel = false;
    }
    internal void Clear() {
        SwipeItem = null;
        Item = null;
    }
}
