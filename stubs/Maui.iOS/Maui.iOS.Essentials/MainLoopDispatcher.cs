// Stand-in for MAUI's iOS dispatcher (over the main run loop): posts work to the stand-in host's main-thread loop.
using Microsoft.Maui.Dispatching;

namespace Maui.iOS.Essentials;

/// <summary>The host gives how to tell the main thread and how to post to its loop.</summary>
public sealed class MainLoopDispatcher : IDispatcher
{
    readonly Func<bool> isMainThread;
    readonly Action<Action> post;

    public MainLoopDispatcher(Func<bool> isMainThread, Action<Action> post)
    {
        this.isMainThread = isMainThread;
        this.post = post;
    }

    public bool IsDispatchRequired => !isMainThread();

    public bool Dispatch(Action action)
    {
        post(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => post(action), TaskScheduler.Default);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new MainLoopDispatcherTimer(this);
}
