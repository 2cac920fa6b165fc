// Stand-in for MAUI Essentials' iOS FileSystem: the app's data and cache folders on this machine.
using Microsoft.Maui.Storage;

namespace Maui.iOS.Essentials;

/// <summary>Folders under the user's data and cache directories, one per app (named by the entry assembly); package files are read beside the program.</summary>
public sealed class HostFileSystem : IFileSystem
{
    public HostFileSystem(string appName)
    {
        // LANVANIX_DATA_DIR (if set) moves the whole data folder, so a run or test can use its own.
        var root = Environment.GetEnvironmentVariable("LANVANIX_DATA_DIR");
        if (string.IsNullOrEmpty(root))
            root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), appName);
        AppDataDirectory = Directory.CreateDirectory(Path.Combine(root, "Library")).FullName;
        CacheDirectory = Directory.CreateDirectory(Path.Combine(root, "Caches")).FullName;
        // On iOS the folder .NET gives as LocalApplicationData (where the consent SDK keeps its files) is in the app's
        // own; a moved data folder holds it too, so a fresh one starts the SDK afresh.
        if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LANVANIX_DATA_DIR")))
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", AppDataDirectory);
    }

    public string CacheDirectory { get; }

    public string AppDataDirectory { get; }

    public Task<Stream> OpenAppPackageFileAsync(string filename)
    {
        var path = PackagePath(filename);
        if (!File.Exists(path))
            throw new FileNotFoundException(filename);
        return Task.FromResult<Stream>(File.OpenRead(path));
    }

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(PackagePath(filename)));

    static string PackagePath(string filename) =>
        Path.Combine(AppContext.BaseDirectory, filename.Replace('\\', Path.DirectorySeparatorChar));
}
