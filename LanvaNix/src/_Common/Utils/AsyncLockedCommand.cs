/*
 * Implements ICommand types that run an async delegate and refuse to start while any command
 * derived from the shared base is already running. The lock and the executing flag are static on
 * the non-generic base, so one running command disables every instance of both the plain and the
 * generic variant. Execute checks CanExecute, claims the flag under the lock, and raises
 * CanExecuteChanged so bound controls can requery. It then awaits the delegate, clears the flag
 * and raises the event again.
 */
using System.Windows.Input;

namespace LanvaNix._Common.Utils
{
    public abstract class AsyncLockedCommandBase
    {
        protected AsyncLockedCommandBase()
        {
        }

        /// <summary>
        /// Static, so a single lock and flag govern every instance of both command classes.
        /// </summary>
        protected static readonly object LockObject = new object();
        protected static bool IsExecuting;
    }

    public class AsyncLockedCommand : AsyncLockedCommandBase, ICommand
    {
        private readonly Func<Task> _executeAsync;
        private readonly Func<bool> _canExecute;

        public event EventHandler? CanExecuteChanged;

        public AsyncLockedCommand(Func<Task> executeAsync, Func<bool>? canExecute = null)
        {
            _executeAsync = executeAsync ?? throw new ArgumentNullException(nameof(executeAsync));
            _canExecute = canExecute;
        }

        public bool CanExecute(object? parameter)
        {
            // A missing canExecute predicate counts as true.
            return !IsExecuting && (_canExecute?.Invoke() ?? true);
        }

        public async void Execute(object? parameter)
        {
            if (!CanExecute(parameter))
                return;

            // The flag is checked again under the lock because two calls can both pass CanExecute
            // before either one sets it.
            lock (LockObject)
            {
                if (IsExecuting)
                    return;

                IsExecuting = true;
            }

            try
            {
                RaiseCanExecuteChanged();
                await _executeAsync();
            }
            finally
            {
                // Clearing the flag in finally means a delegate that throws still leaves the
                // commands able to run again.
                IsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        private void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AsyncLockedCommand<T> : AsyncLockedCommandBase, ICommand
    {
        private readonly Func<T?, Task> _executeAsync;
        private readonly Func<T?, bool>? _canExecute;

        public event EventHandler? CanExecuteChanged;

        public AsyncLockedCommand(Func<T?, Task> executeAsync, Func<T?, bool>? canExecute = null)
        {
            _executeAsync = executeAsync ?? throw new ArgumentNullException(nameof(executeAsync));
            _canExecute = canExecute;
        }

        public bool CanExecute(object? parameter)
        {
            // A null parameter, or one that is not a T, makes the command unavailable, so the
            // delegate always receives a T.
            return parameter is T t && !IsExecuting && (_canExecute?.Invoke(t) ?? true);
        }

        public async void Execute(object? parameter)
        {
            if (!CanExecute(parameter))
                return;

            lock (LockObject)
            {
                if (IsExecuting)
                    return;

                IsExecuting = true;
            }

            try
            {
                RaiseCanExecuteChanged();

                // The type test from CanExecute is repeated here to obtain the typed value for the
                // delegate.
                if (parameter is T t)
                {
                    await _executeAsync(t);
                }
            }
            finally
            {
                IsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        private void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
