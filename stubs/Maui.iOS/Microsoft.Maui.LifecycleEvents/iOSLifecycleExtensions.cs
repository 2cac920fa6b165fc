// Stand-in for Microsoft.Maui.LifecycleEvents.iOSLifecycleExtensions (MAUI iOS): AddiOS and the per-event registrations.
namespace Microsoft.Maui.LifecycleEvents;

/// <summary>
/// This stub registers only these eight events, while MAUI's iOS builder also registers others,
/// such as PerformActionForShortcutItem and the scene events like SceneWillConnect.
/// </summary>
public static class iOSLifecycleExtensions
{
    public static ILifecycleBuilder AddiOS(this ILifecycleBuilder builder, Action<IiOSLifecycleBuilder> configureDelegate)
    {
        configureDelegate?.Invoke(new LifecycleBuilder(builder));
        return builder;
    }

    public static IiOSLifecycleBuilder FinishedLaunching(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.FinishedLaunching del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder OnActivated(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.OnActivated del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder OnResignActivation(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.OnResignActivation del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder WillTerminate(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.WillTerminate del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder DidEnterBackground(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.DidEnterBackground del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder WillEnterForeground(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.WillEnterForeground del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder OpenUrl(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.OpenUrl del) => lifecycle.OnEvent(del);
    public static IiOSLifecycleBuilder ContinueUserActivity(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.ContinueUserActivity del) => lifecycle.OnEvent(del);

    // Events are stored under their delegate type's name, which is how the app delegate raises them.
    static IiOSLifecycleBuilder OnEvent<TDelegate>(this IiOSLifecycleBuilder lifecycle, TDelegate del) where TDelegate : Delegate
    {
        lifecycle.AddEvent(typeof(TDelegate).Name, del);
        return lifecycle;
    }

    sealed class LifecycleBuilder : IiOSLifecycleBuilder
    {
        readonly ILifecycleBuilder builder;

        public LifecycleBuilder(ILifecycleBuilder builder) => this.builder = builder;

        public void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate => builder.AddEvent(eventName, action);
    }
}
