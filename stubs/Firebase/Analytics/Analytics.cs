// Stand-in for Firebase.Analytics.Analytics (Firebase iOS binding): there is no analytics server here, so
// events are accepted and dropped; only the user id is kept.
namespace Firebase.Analytics;

public static class Analytics
{
    public static string? UserId { get; private set; }

    public static void SetUserId(string? userId) => UserId = userId;

    public static void LogEvent(string name, Dictionary<object, object>? parameters)
    {
        ArgumentNullException.ThrowIfNull(name);
    }
}
