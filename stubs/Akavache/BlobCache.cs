// Stand-in for Akavache.BlobCache (Akavache): the app's shared caches, each kept in one file under
// FileSystem.AppDataDirectory/<ApplicationName>/.
using Microsoft.Maui.Storage;

namespace Akavache;

public static class BlobCache
{
    static string? applicationName;
    static IBlobCache? localMachine;
    static ISecureBlobCache? secure;
    static readonly object gate = new();

    /// <summary>Names the folder the caches are kept in; set it (Registrations.Start does) before reading a cache.</summary>
    public static string ApplicationName
    {
        get => applicationName ?? throw new InvalidOperationException("Make sure to set BlobCache.ApplicationName (or call Registrations.Start) on startup.");
        set => applicationName = value;
    }

    /// <summary>The general-purpose cache, kept across launches.</summary>
    public static IBlobCache LocalMachine
    {
        get { lock (gate) return localMachine ??= Open("LocalMachine"); }
    }

    /// <summary>The cache for secrets, kept apart from LocalMachine.</summary>
    public static ISecureBlobCache Secure
    {
        get { lock (gate) return secure ??= Open("Secure"); }
    }

    static ISecureBlobCache Open(string name) =>
        new FileBlobCache(Path.Combine(FileSystem.AppDataDirectory, ApplicationName, name + ".blobs.json"));
}
