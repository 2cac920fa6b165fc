// Stand-in for Plugin.Maui.AppRating.IAppRating (Plugin.Maui.AppRating).
namespace Plugin.Maui.AppRating;

/// <summary>Asks the user to rate the app.</summary>
public interface IAppRating
{
    /// <summary>Shows the store's in-app rating prompt.</summary>
    Task PerformInAppRateAsync(bool isTestOrDebugMode = false);
}
