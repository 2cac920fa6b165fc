/*
 * Batches collection notifications: between BeginUpdate and the matching EndUpdate, each
 * CollectionChanged is swallowed and remembered, and the final EndUpdate raises one Reset in their
 * place. Calls nest through a counter, and PropertyChanged is not deferred.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace DevExpress.Maui.Core.Internal {
    public class ObservableCollectionCore<T> : ObservableCollection<T>, ILockable {
        int lockCount;
        bool isDeferredCollectionChanged;
        public bool IsLockUpdate { get { return lockCount != 0; } }
        internal event EventHandler Clearing;
        public virtual void BeginUpdate() {
            lockCount++;
        }
        public virtual void EndUpdate() {
            // The flag is read before the decrement and survives inner EndUpdate calls, so Begin,
            // Begin, Add, End, End raises one Reset at the last End.
            bool priorState = isDeferredCollectionChanged;
            CancelUpdate();
            if(!IsLockUpdate & priorState) {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                isDeferredCollectionChanged = false;
            }
        }
        /// <summary>
        /// True when ListHelper.AreEqual reports that the contents differ from source.
        /// </summary>
        public bool NeedsRebuild(IList<T> source) {
            return !ListHelper.AreEqual(this, source);
        }
        void CancelUpdate() {
            lockCount--;
        }
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
            if(IsLockUpdate) {
                isDeferredCollectionChanged = true;
                return;
            }
            base.OnCollectionChanged(e);
        }
        /// <summary>
        /// Clearing fires only when there is something to clear, and before the items go.
        /// </summary>
        protected override void ClearItems() {
            if(Items.Count == 0)
                return;
            if(Clearing != null)
                Clearing(this, EventArgs.Empty);
            base.ClearItems();
        }
    }
}
