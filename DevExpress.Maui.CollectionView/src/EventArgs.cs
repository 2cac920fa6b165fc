/*
 * Event argument types that give handlers of list, drag-and-drop, gesture, swipe and selection
 * events an item handle and, for most of them, the data item at that handle. Most have internal
 * constructors and are filled through internal Set methods, which store handles, look items up
 * through the owner's GetItem and, in the cancelable types, reset Cancel. Clear drops only the
 * item references. The drag-and-drop types build on each other, so DropItemEventArgs.Set fills the
 * source handle and item through DragItemEventArgs before it adds the target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.CollectionView {
    public class ItemEventArgs : EventArgs {
        public int ItemHandle { get; private set; }
        internal ItemEventArgs() { }
        internal void Set(int itemHandle) {
            ItemHandle = itemHandle;
        }
    }
    public class CancelItemEventArgs : CancelEventArgs {
        public int ItemHandle { get; private set; }
        internal CancelItemEventArgs() { }
        /// <summary>
        /// Cancel is reset to false on every Set, so a handler starts from a not-cancelled state
        /// even if this instance was cancelled earlier.
        /// </summary>
        internal void Set(int itemHandle) {
            ItemHandle = itemHandle;
            Cancel = false;
        }
        /// <summary>
        /// Allow is the inverse of Cancel: setting Allow to false sets Cancel to true, and the
        /// other way round.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use Cancel instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        public bool Allow { get { return !Cancel; } set { Cancel = !value; } }
    }
    public class DragItemEventArgs : CancelItemEventArgs {
        public object DragItem { get; private set; }
        internal DragItemEventArgs() { }
        [Obsolete("This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        internal new void Set(int itemHandle) { }
        /// <summary>
        /// The base Set stores ItemHandle and clears Cancel; DragItem is then taken from the owner
        /// at that same handle.
        /// </summary>
        internal void Set(ZenbeDor owner, int itemHandle) {
            base.Set(itemHandle);
            DragItem = owner.GetItem(itemHandle);
        }
        /// <summary>
        /// Only the item reference is released; ItemHandle and Cancel keep their values until the
        /// next Set.
        /// </summary>
        internal void Clear() {
            DragItem = null;
        }
    }
    public class DropItemEventArgs : DragItemEventArgs {
        public int DropItemHandle { get; private set; }
        public object DropItem { get; private set; }
        internal DropItemEventArgs() { }
        [Obsolete("This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        internal new void Set(ZenbeDor owner, int itemHandle) { }
        /// <summary>
        /// Example: a move from handle 2 to handle 5 gives ItemHandle 2 with DragItem taken at 2,
        /// DropItemHandle 5 with DropItem taken at 5, and Cancel false.
        /// </summary>
        internal void Set(ZenbeDor owner, int fromItemHandle, int toItemHandle) {
            base.Set(owner, fromItemHandle);
            DropItemHandle = toItemHandle;
            DropItem = owner.GetItem(toItemHandle);
        }
        /// <summary>
        /// This hides the base Clear with new, so it runs only through a DropItemEventArgs-typed
        /// reference; it nulls both DragItem and DropItem.
        /// </summary>
        internal new void Clear() {
            base.Clear();
            DropItem = null;
        }
    }
    public class CompleteItemDragDropEventArgs : ItemEventArgs {
        public object Item { get; private set; }
        internal CompleteItemDragDropEventArgs() { }
        [Obsolete("This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        internal new void Set(int itemHandle) { }
        /// <summary>
        /// Both ItemHandle and Item come from fromItemHandle.
        /// </summary>
        internal void Set(ZenbeDor owner, int fromItemHandle, int toItemHandle) {
            base.Set(fromItemHandle);
            Item = owner.GetItem(fromItemHandle);
        }
        internal void Clear() {
            Item = null;
        }
    }
    public class CollectionViewGestureEventArgs : ItemEventArgs {
        public object Item { get; private set; }
        internal CollectionViewGestureEventArgs() { }
        internal void Set(ZenbeDor owner, int itemHandle) {
            base.Set(itemHandle);
            Item = owner.GetItem(itemHandle);
        }
        internal void Clear() {
            Item = null;
        }
    }
    public class SwipeItemTapEventArgs {
        public int ItemHandle { get;  }
        public object Item { get;  }

        internal SwipeItemTapEventArgs(int itemHandle, object item) {
            ItemHandle = itemHandle;
            Item = item;
        }
    }
    /// <summary>
    /// Both lists are stored as the references passed in; SelectedItems and DeselectedItems return
    /// these same objects.
    /// </summary>
    public class CollectionViewSelectionChangedEventArgs : EventArgs {
        public IReadOnlyList<object> AddedItems { get; }
        public IReadOnlyList<object> RemovedItems { get; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use AddedItems instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        public IReadOnlyList<object> SelectedItems { get { return AddedItems; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use RemovedItems instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
        public IReadOnlyList<object> DeselectedItems { get { return RemovedItems; } }

        public CollectionViewSelectionChangedEventArgs(IReadOnlyList<object> addedItems, IReadOnlyList<object> removedItems) {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }
    }
    /// <summary>
    /// The true flag on Obsolete makes any use of this type a compile error.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use CancelItemEventArgs instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", true)]
    public class ItemAllowEventArgs : EventArgs {
        public ItemAllowEventArgs() { }
    }
}
