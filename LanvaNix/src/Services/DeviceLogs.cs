/*
 * Process-wide static holders for the latest token and error strings.
 */
namespace LanvaNix.Services;

public static class DeviceLogs
{
    public static string? QUANENOError { get; set; }
    
    public static string? PushToken { get; set; }
    
    public static string? ApnsToken { get; set; }
}
