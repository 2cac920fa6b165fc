// Stand-in for Akavache.Registrations (Akavache): the start-up call that names where the caches live.
namespace Akavache;

public static class Registrations
{
    public static void Start(string applicationName)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(applicationName);
        BlobCache.ApplicationName = applicationName;
    }
}
