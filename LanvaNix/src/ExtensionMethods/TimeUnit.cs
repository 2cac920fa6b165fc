namespace LanvaNix.ExtensionMethods;

/// <summary>
/// The unit a time interval is given in (see DateTimeExtensions.HasTimeIntervalElapsed).
/// </summary>
public enum TimeUnit
{
    Minutes,
    Hours,
    Days
}
