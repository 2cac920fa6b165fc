namespace LanvaNix.Services;

/// <summary>
/// Which failures of a request reach the caller's error handler. IgnoreAllErrors has its own bit, so HasFlag
/// tests it truly.
/// </summary>
[Flags]
public enum ErrorsHandlingFlags
{
    IgnoreAllErrors = 1,
    NetworkErrors = 2,
    ApiErrors = 4,
    AllErrors = NetworkErrors | ApiErrors
}
