/*
 * Posts each page content update to the main thread at once, without waiting for it.
 */
using Microsoft.Maui.ApplicationModel;

namespace LanvaNix._Common;

public class MainThreadPageLoadExecutor : IPageLoadExecutor
{
    public virtual void UpdatePageContent(Action contentUpdateAction)
    {
        MainThread.BeginInvokeOnMainThread(contentUpdateAction);
    }
}
