// Stand-in for MAUI's iOS dispatcher timer (NSTimer): ticks raised on the stand-in host's main-thread loop.
using Microsoft.Maui.Dispatching;

namespace Maui.iOS.Essentials;

public sealed class MainLoopDispatcherTimer : IDispatcherTimer
{
    readonly IDispatcher dispatcher;
    Timer timer;

    public MainLoopDispatcherTimer(IDispatcher dispatcher) => this.dispatcher = dispatcher;

    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; } = true;
    public bool IsRunning => timer != null;

    public event EventHandler Tick;

    public void Start()
    {
        Stop();
        var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
        timer = new Timer(_ => dispatcher.Dispatch(OnTick), null, Interval, period);
    }

    public void Stop()
    {
        timer?.Dispose();
        timer = null;
    }

    void OnTick()
    {
        if (!IsRunning)
            return;
        if (!IsRepeating)
            Stop();
        Tick?.Invoke(this, EventArgs.Empty);
    }
}
