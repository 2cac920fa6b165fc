// Stand-in for Plugin.Maui.AppRating.AppRating (Plugin.Maui.AppRating): there is no app store here, so a
// rating prompt is only counted, never shown.
namespace Plugin.Maui.AppRating;

public class AppRating : IAppRating
{
    public static IAppRating Default { get; } = new AppRating();

    int promptCount;

    /// <summary>How many times the rating prompt was asked for.</summary>
    public int PromptCount => Volatile.Read(ref promptCount);

    public Task PerformInAppRateAsync(bool isTestOrDebugMode = false)
    {
        Interlocked.Increment(ref promptCount);
        return Task.CompletedTask;
    }
}
