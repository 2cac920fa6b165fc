using System;
using System.Collections.Generic;

using Microsoft.Maui.ApplicationModel;

namespace LanvaNix._Common.ViewModels;

/// <summary>
/// Load implementations send UI changes through this interface so the base view model can hold them
/// until the load has not been cancelled.
/// </summary>
public interface IPageLoadExecutor
{
    /// <summary>
    /// Exposes an executor for content updates during the page load operations. Unlike the MainThread executor, availability
    /// of this is not guaranteed on a specific platform (if ever). Defaults to the regular MainThread executor. This can
    /// be configured to be unavailable.
    /// </summary>
    void UpdatePageContent(Action contentUpdateAction);
}

public class MainThreadPageLoadExecutor : IPageLoadExecutor
{
    public virtual void UpdatePageContent(Action contentUpdateAction)
    {
        MainThread.BeginInvokeOnMainThread(contentUpdateAction);
    }
}

public class DeferredPageLoadExecutor : MainThreadPageLoadExecutor
{
    /// <summary>
    /// Stores the update instead of running it; the stored updates run only when
    /// ExecuteDeferredContentUpdates is called after a load finishes without cancellation.
    /// </summary>
    public override void UpdatePageContent(Action contentUpdateAction)
    {
        ArgumentNullException.ThrowIfNull(contentUpdateAction, nameof(contentUpdateAction));
        _deferredUpdates.Add(contentUpdateAction);
    }

    protected internal void ExecuteDeferredContentUpdates()
    {
        // Runs the updates in the order they were added, on the main thread, then clears the list
        // so a second call does not run them again.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            foreach (var deferredUpdate in _deferredUpdates)
            {
                deferredUpdate();
            }

            _deferredUpdates.Clear();
        });
    }

    private readonly List<Action> _deferredUpdates = new();
}
