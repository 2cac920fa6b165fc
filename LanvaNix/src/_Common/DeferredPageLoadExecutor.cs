/*
 * Queues page content updates during a load instead of posting them. ExecuteDeferredContentUpdates
 * then posts one main-thread callback that runs them in order and empties the queue.
 */
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix._Common;

public class DeferredPageLoadExecutor : MainThreadPageLoadExecutor
{
    private readonly List<Action> _deferredUpdates = new List<Action>();

    public override void UpdatePageContent(Action contentUpdateAction)
    {
        // Null is rejected here, so the queue holds only real actions.
        ArgumentNullException.ThrowIfNull(contentUpdateAction, nameof(contentUpdateAction));

        _deferredUpdates.Add(contentUpdateAction);
    }

    internal protected void ExecuteDeferredContentUpdates()
    {
        MainThread.BeginInvokeOnMainThread(() => {

            foreach (var action in _deferredUpdates)
            {
                action?.Invoke();
            }

            _deferredUpdates.Clear();
        });
    }
}
