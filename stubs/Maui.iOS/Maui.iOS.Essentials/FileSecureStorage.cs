// Stand-in for MAUI Essentials' iOS SecureStorage (the keychain): values kept in a file readable only by the user, under the app's data folder.
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace Maui.iOS.Essentials;

public sealed class FileSecureStorage : ISecureStorage
{
    readonly string path;
    readonly object gate = new();
    Dictionary<string, string> values;

    public FileSecureStorage(string folder)
    {
        Directory.CreateDirectory(folder);
        path = Path.Combine(folder, "keychain.json");
    }

    /// <summary>
    /// An empty or blank key is accepted here and in SetAsync, whereas MAUI's SecureStorage throws
    /// ArgumentNullException for one.
    /// </summary>
    public Task<string> GetAsync(string key)
    {
        lock (gate) return Task.FromResult(Values.TryGetValue(key, out var v) ? v : null);
    }

    public Task SetAsync(string key, string value)
    {
        ArgumentNullException.ThrowIfNull(value);
        lock (gate)
        {
            Values[key] = value;
            Save();
        }
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        lock (gate)
        {
            if (!Values.Remove(key))
                return false;
            Save();
            return true;
        }
    }

    public void RemoveAll()
    {
        lock (gate)
        {
            Values.Clear();
            Save();
        }
    }

    Dictionary<string, string> Values => values ??= File.Exists(path)
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new()
        : new();

    void Save()
    {
        File.WriteAllText(path, JsonSerializer.Serialize(values));
        if (!OperatingSystem.IsWindows())
            File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
    }
}
