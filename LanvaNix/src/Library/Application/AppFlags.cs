namespace LanvaNix.Library.Application;

/// <summary>
/// Conditions that hold beside the app state; several can be set at once.
/// </summary>
[Flags]
public enum AppFlags
{
    None = 0,
    NoInternet = 1 << 0,
    NotificationsPermissionsRequested = 1 << 1,
    SalesforceSdkReady = 1 << 2,
    LaunchedFromAppLink = 1 << 3,
    LaunchedFromNotification = 1 << 4
}
