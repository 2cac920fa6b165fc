/*
 * Gathers requests to rebuild, refresh items, scroll, hide swipe items or refresh one iOS item as
 * flags, then applies them in one pass against the attached native view. A request sets its flag
 * and queues a dispatched pass only when none is pending. BeginUpdate suspends queuing, and
 * EndUpdate queues a pass. The constructor's callbacks run before and after a rebuild or an item
 * update. A pass does nothing while no native view is set or the view is disposed, and most
 * requests are then dropped.
 */
namespace DevExpress.Maui.CollectionView.Internal {
    using System;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui.Dispatching;
    using Microsoft.Maui.Graphics;
    public class NativeViewController {
        readonly IDispatcher dispatcher;
        readonly Action beforeRebuild;
        readonly Action beforeUpdateItems;
        readonly Action afterRebuild;
        readonly Action afterUpdateItems;
        readonly Locker invalidateLocker = new Locker();

        /// <summary>
        /// True while a dispatched pass is queued or ForceUpdate is running. It stops a second pass
        /// from being queued.
        /// </summary>
        bool invalidate;
        bool rebuild;
        bool updateItems;
        bool scrollTo;
        int scrollToValue;
        DXScrollToPosition scrollToPosition;
        bool hideSwipeItems;
        bool animateSwipeClosing;
        bool updateItemOnIOS;
        int updateItemOnIOSValue;

        public INativeView NativeView { get; private set; }

        public NativeViewController(IDispatcher dispatcher, Action beforeRebuild, Action beforeUpdateItems, Action afterRebuild, Action afterUpdateItems) {
            this.dispatcher = dispatcher;
            this.beforeRebuild = beforeRebuild;
            this.beforeUpdateItems = beforeUpdateItems;
            this.afterRebuild = afterRebuild;
            this.afterUpdateItems = afterUpdateItems;
        }
        public void SetNativeView(INativeView view) {
            NativeView = view;
        }

        public void BeginUpdate() {
            invalidateLocker.Lock();
        }
        /// <summary>
        /// Queues a pass so that flags set while updates were locked get applied.
        /// </summary>
        public void EndUpdate() {
            invalidateLocker.Unlock();
            InvalidateCore();
        }

        /// <summary>
        /// Runs the pass at once on the caller's thread. Setting invalidate during the pass keeps
        /// flag requests made inside it from queuing another pass. Nothing runs while updates are
        /// locked.
        /// </summary>
        public void ForceUpdate() {
            invalidate = true;
            DoInvalidate();
            invalidate = false;
        }

        void DoInvalidate() {
            if(IsDisposed() || invalidateLocker || !invalidate) return;
            // A rebuild supersedes item refreshes, so their flags are dropped and never reach the
            // native view.
            if(rebuild) {
                updateItems = false;
                updateItemOnIOS = false;
            }
            // The flags are copied here because InvokeIfSet clears them before the after-callbacks
            // check them.
            bool doRebuild = rebuild;
            bool doUpdateItems = updateItems;
            if(doRebuild)
                beforeRebuild?.Invoke();
            if(doUpdateItems)
                beforeUpdateItems?.Invoke();

            // Order is rebuild, items, scroll, swipe hiding, then the single iOS item. Each flag
            // is cleared even when NativeView is null.
            InvokeIfSet(ref rebuild, () => NativeView?.Rebuild());
            InvokeIfSet(ref updateItems, () => NativeView?.UpdateItems());
            InvokeIfSet(ref scrollTo, () => NativeView?.ScrollTo(scrollToValue, scrollToPosition));
            InvokeIfSet(ref hideSwipeItems, () => NativeView?.HideSwipeItems(animateSwipeClosing));
            InvokeIfSet(ref updateItemOnIOS, () => NativeView?.UpdateItemOnIOS(updateItemOnIOSValue));

            if(doRebuild)
                afterRebuild?.Invoke();
            if(doUpdateItems)
                afterUpdateItems?.Invoke();
        }
        /// <summary>
        /// ScrollTo passes false, so a scroll is recorded even without a live view. The flag stays
        /// set until a later pass runs.
        /// </summary>
        void Invalidate(ref bool flag, bool checkIsDisposed = false) {
            if(checkIsDisposed && IsDisposed()) return;
            flag = true;
            InvalidateCore();
        }
        void InvalidateCore() {
            if(invalidate || invalidateLocker) return;
            invalidate = true;
            // If Dispatch cannot queue the action, invalidate is reset so that a later request can
            // try again. The flags set so far are kept.
            if(!dispatcher.Dispatch(() => {
                DoInvalidate();
                // invalidate stays true until the pass ends. Requests made from the callbacks set
                // their flags but queue nothing until the next request.
                invalidate = false;
            })) {
                invalidate = false;
            }
        }

        public void Rebuild() {
            Invalidate(ref rebuild, true);
        }
        public void UpdateItems() {
            Invalidate(ref updateItems, true);
        }
        public void ScrollTo(int index, DXScrollToPosition scrollToPosition) {
            scrollToValue = index;
            this.scrollToPosition = scrollToPosition;
            Invalidate(ref scrollTo, false);
        }
        /// <summary>
        /// Pending changes are flushed synchronously first, so the native view is current before
        /// the move. IsDisposed reports a missing view as disposed, which guards the NativeView
        /// call.
        /// </summary>
        public void MoveItem(int fromVisibleIndex, int toVisibleIndex, Action updateDataSource, Action completeAction, bool animate) {
            if(IsDisposed()) return;
            DoInvalidate();
            NativeView.MoveItem(fromVisibleIndex, toVisibleIndex, updateDataSource, completeAction, animate);
        }

        public void HideSwipeItems(bool animated = true) {
            animateSwipeClosing = animated;
            Invalidate(ref hideSwipeItems, true);
        }
        public void UpdateItemOnIOS(int index) {
            updateItemOnIOSValue = index;
            Invalidate(ref updateItemOnIOS, true);
        }

        /// <summary>
        /// A missing native view counts as disposed.
        /// </summary>
        bool IsDisposed() {
            return NativeView?.IsDisposed() ?? true;
        }

        /// <summary>
        /// The flag is cleared whether or not the action ran.
        /// </summary>
        internal static void InvokeIfSet(ref bool flag, System.Action action) {
            if(flag)
                action();
            flag = false;
        }
    }
}
