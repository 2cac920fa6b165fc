using System;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// An action bound to a target that it holds only weakly: Invoke runs the action on the target
    /// while the target lives and does nothing after it is collected, so a native object storing
    /// Invoke does not keep the managed target alive. The action must not capture the target.
    /// </summary>
    public class WeakAction<TTarget, TArg> where TTarget : class {
        readonly WeakReference<TTarget> targetRef;
        readonly Action<TTarget, TArg> action;
        public WeakAction(TTarget target, Action<TTarget, TArg> action) {
            targetRef = new WeakReference<TTarget>(target);
            this.action = action;
        }
        public void Invoke(TArg arg) {
            if(targetRef.TryGetTarget(out var target))
                action(target, arg);
        }
    }
}
