/*
 * Tracks whether the app is in the foreground: each On method updates IsAppActive, which starts
 * true, before raising its event, so handlers read the new state.
 */
using System;

namespace LanvaNix.Services.Lifecycle
{
    public class LifecycleService : ILifecycleService
    {
        public event EventHandler AppResumed;
        public event EventHandler AppPaused;

        public void OnAppResumed()
        {
            IsAppActive = true;
            AppResumed?.Invoke(this, EventArgs.Empty);
        }

        public void OnAppPaused()
        {
            IsAppActive = false;
            AppPaused?.Invoke(this, EventArgs.Empty);
        }

        public bool IsAppActive { get; private set; } = true;
    }
}
