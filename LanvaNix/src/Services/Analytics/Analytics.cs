/*
 * Exposes one process-wide IAnalytics, resolved from the Locator on first use.
 */
namespace LanvaNix.Services.Analytics;

public static class Analytics
{
    public static IAnalytics Instance { get; }

    static Analytics()
    {
        Instance = Locator.GetService<IAnalytics>();
    }
}
