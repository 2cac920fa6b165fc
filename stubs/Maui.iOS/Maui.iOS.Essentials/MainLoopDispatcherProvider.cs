// Stand-in for MAUI's iOS dispatcher provider: every thread gets the main-thread loop's dispatcher.
using Microsoft.Maui.Dispatching;

namespace Maui.iOS.Essentials;

public sealed class MainLoopDispatcherProvider : IDispatcherProvider
{
    readonly IDispatcher dispatcher;

    public MainLoopDispatcherProvider(IDispatcher dispatcher) => this.dispatcher = dispatcher;

    public IDispatcher GetForCurrentThread() => dispatcher;
}
