/*
 * Reentrant lock counter, like DisposableLocker but without the disposable pattern, used to skip
 * or defer work while something holds it. Unlocked is raised when the count drops back to zero,
 * and the locker converts to bool as IsLocked. Besides the synchronous helpers, it has async and
 * dispatcher-based variants that keep the lock until the awaited or queued work has finished.
 */
using System.Diagnostics;
using Microsoft.Maui.Dispatching;
namespace DevExpress.Maui.Core.Internal {
    [DebuggerNonUserCode]
    public class Locker {
        int lockCount;
        public bool IsLocked { get { return lockCount > 0; } }
        public void Lock() { lockCount++; }
        public void LockOnce() {
            if(IsLocked) return;
            lockCount++;
        }
        public void Unlock() {
            if(IsLocked) {
                lockCount--;
                if(!IsLocked)
                    RaiseOnUnlock();
            }
        }
        public void DoLockedAction(System.Action action) {
            Lock();
            try {
                action();
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// wasLocked is read before locking, so ifNotLockedAction runs only for the outermost
        /// caller, after action and still under the lock. Nested calls run action alone.
        /// </summary>
        public void DoLockedAction(System.Action action, System.Action ifNotLockedAction) {
            bool wasLocked = IsLocked;
            Lock();
            try {
                action();
                if(!wasLocked)
                    ifNotLockedAction();
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// The lock spans the whole awaited task, so any check made while the task is pending sees
        /// the locker as held.
        /// </summary>
        public async System.Threading.Tasks.Task DoLockedActionAsync(System.Func<System.Threading.Tasks.Task> action) {
            Lock();
            try {
                await action();
            }
            finally {
                Unlock();
            }
        }
        public void DoIfNotLocked(System.Action action) {
            if(!IsLocked)
                action();
        }
        public void DoLockedActionIfNotLocked(System.Action action) {
            if(!IsLocked)
                DoLockedAction(action);
        }
        public async System.Threading.Tasks.Task DoLockedActionIfNotLockedAsync(System.Func<System.Threading.Tasks.Task> action) {
            if (!IsLocked)
                await DoLockedActionAsync(action);
        }
        /// <summary>
        /// Does nothing when the locker is already held or there is no dispatcher. The lock is
        /// taken before queueing, so repeat calls made before the queued action runs are dropped.
        /// It is released after the queued action returns, or at once if Dispatch reports it could
        /// not queue.
        /// </summary>
        public void DispatchLockedActionIfNotLocked(IDispatcher dispatcher, System.Action action) {
            if(IsLocked || dispatcher == null) return;
            Lock();
            bool dispatched = dispatcher.Dispatch(() => {
                action();
                Unlock();
            });
            if(!dispatched) Unlock();
        }
        public void DoIfNotLocked(System.Action action, System.Action lockedAction = null) {
            if(!IsLocked)
                action();
            else if(lockedAction != null)
                lockedAction();
        }
        void RaiseOnUnlock() {
            if(Unlocked != null)
                Unlocked(this, System.EventArgs.Empty);
        }
        public event System.EventHandler Unlocked;
        public static implicit operator bool(Locker locker) {
            return locker.IsLocked;
        }
    }
}
