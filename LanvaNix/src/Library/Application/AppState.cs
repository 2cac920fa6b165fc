namespace LanvaNix.Library.Application;

/// <summary>
/// Where the app is in its start-up: nothing yet, starting (configs, SDKs), showing the launch ad or
/// the start page, then ready (the first screen is up).
/// </summary>
public enum AppState
{
    None,
    Start,
    ShowLaunchAd,
    ShowStartPage,
    Ready
}
