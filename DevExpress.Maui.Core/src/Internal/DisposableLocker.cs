/*
 * Reentrant lock counter for suppressing work while an operation runs; Unlocked is raised when the
 * count returns to zero. Lock returns the locker itself, so a using block over Lock() releases one
 * level on dispose. The locker converts to bool as IsLocked.
 */
using System;
using System.Diagnostics;
namespace DevExpress.Maui.Core.Internal {
    [DebuggerNonUserCode]
    public class DisposableLocker : IDisposable {
        int lockCount;
        public bool IsLocked { get { return lockCount > 0; } }
        public DisposableLocker Lock(int lockCount) {
            // A negative count adds nothing. After Lock(3), three Unlock calls, or one UnlockAll,
            // are needed to release the locker.
            if(lockCount < 0) lockCount = 0;
            this.lockCount += lockCount;
            return this;
        }
        public DisposableLocker Lock() { 
            lockCount++;
            return this;
        }
        /// <summary>
        /// Adds a level only when the locker is free, so a single Unlock releases it.
        /// </summary>
        public void LockOnce() {
            if(IsLocked) return;
            lockCount++;
        }
        /// <summary>
        /// Extra Unlock calls at zero are ignored; Unlocked fires only on the step from one to
        /// zero.
        /// </summary>
        public void Unlock() {
            if(IsLocked) {
                lockCount--;
                if(!IsLocked)
                    RaiseOnUnlock();
            }
        }
        /// <summary>
        /// Drops every level at once and raises Unlocked a single time.
        /// </summary>
        public void UnlockAll() {
            if(IsLocked) {
                lockCount = 0;
                RaiseOnUnlock();
            }
        }
        /// <summary>
        /// Unlock runs in finally, so an exception from the action still releases its level.
        /// </summary>
        public void DoLockedAction(Action action) {
            Lock();
            try {
                action();
            }
            finally {
                Unlock();
            }
        }
        public void DoIfNotLocked(Action action) {
            if(!IsLocked)
                action();
        }
        public void DoLockedActionIfNotLocked(Action action) {
            if(!IsLocked)
                DoLockedAction(action);
        }
        /// <summary>
        /// Runs the task under the lock unless the locker is already held; the lock is kept
        /// until the task ends.
        /// </summary>
        public async System.Threading.Tasks.Task DoLockedTaskIfNotLockedAsync(Func<System.Threading.Tasks.Task> action) {
            if(IsLocked)
                return;
            Lock();
            try {
                await action();
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// When the locker is held, the second action runs instead; if it is null, nothing runs.
        /// </summary>
        public void DoIfNotLocked(Action action, Action lockedAction = null) {
            if(!IsLocked)
                action();
            else if(lockedAction != null)
                lockedAction();
        }
        void RaiseOnUnlock() {
            if(Unlocked != null)
                Unlocked(this, EventArgs.Empty);
        }
        public event EventHandler Unlocked;
        void IDisposable.Dispose() {
            this.Unlock();
        }
        public static implicit operator bool(DisposableLocker locker) {
            return locker.IsLocked;
        }
    }
}
