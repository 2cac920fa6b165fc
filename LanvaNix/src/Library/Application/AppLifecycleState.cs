namespace LanvaNix.Library.Application;

/// <summary>
/// Whether the app is in the foreground (Active) or not (Inactive); Initial until the first change.
/// </summary>
public enum AppLifecycleState
{
    None,
    Initial,
    Active,
    Inactive
}
