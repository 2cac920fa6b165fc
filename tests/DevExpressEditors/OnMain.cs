using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Foundation;

namespace LanvaNix.Tests.DevExpressEditors;

/// <summary>
/// The editors apply property changes on the main thread (ThreadUtils.RunSafe). A job runs on the app's
/// main loop when the app runs, else on a thread of its own made the main thread for that job.
/// </summary>
static class OnMain
{
    static readonly object gate = new();

    public static void Run(Action job)
    {
        if (MainLoop.IsRunning) { MainLoop.Invoke(job); return; }
        lock (gate)
        {
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() => { MainLoop.Attach(); try { job(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } });
            thread.Start();
            thread.Join();
            error?.Throw();
        }
    }
}
