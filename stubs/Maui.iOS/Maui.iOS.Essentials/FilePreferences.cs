// Stand-in for MAUI Essentials' iOS Preferences (NSUserDefaults): values kept in a JSON file per shared name under the app's data folder.
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace Maui.iOS.Essentials;

/// <summary>Each set writes the file at once, so a value stored is there at the next start.</summary>
public sealed class FilePreferences : IPreferences
{
    readonly string folder;
    readonly object gate = new();
    readonly Dictionary<string, Dictionary<string, string>> stores = new();

    public FilePreferences(string folder)
    {
        this.folder = folder;
        Directory.CreateDirectory(folder);
    }

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (gate) return Store(sharedName).ContainsKey(key);
    }

    public void Remove(string key, string sharedName = null)
    {
        lock (gate)
        {
            if (Store(sharedName).Remove(key))
                Save(sharedName);
        }
    }

    public void Clear(string sharedName = null)
    {
        lock (gate)
        {
            Store(sharedName).Clear();
            Save(sharedName);
        }
    }

    /// <summary>
    /// Any type is accepted here and stored as invariant text, which FromText converts back; MAUI's
    /// Preferences throws NotSupportedException for a type outside its fixed set (string, the
    /// number types, bool, DateTime, DateTimeOffset).
    /// </summary>
    public void Set<T>(string key, T value, string sharedName = null)
    {
        lock (gate)
        {
            // As on iOS, setting null removes the key.
            if (value is null)
                Store(sharedName).Remove(key);
            else
                Store(sharedName)[key] = ToText(value);
            Save(sharedName);
        }
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        lock (gate)
        {
            if (!Store(sharedName).TryGetValue(key, out var text))
                return defaultValue;
            try
            {
                return (T)FromText(text, typeof(T));
            }
            catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
            {
                return defaultValue;
            }
        }
    }

    static string ToText(object value) => value switch
    {
        DateTime d => d.ToBinary().ToString(CultureInfo.InvariantCulture),
        DateTimeOffset o => o.ToString("O", CultureInfo.InvariantCulture),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };

    static object FromText(string text, Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(string))
            return text;
        if (type == typeof(DateTime))
            return DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture));
        if (type == typeof(DateTimeOffset))
            return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    string PathOf(string sharedName) =>
        Path.Combine(folder, (string.IsNullOrEmpty(sharedName) ? "preferences" : "preferences." + sharedName) + ".json");

    Dictionary<string, string> Store(string sharedName)
    {
        sharedName ??= "";
        if (!stores.TryGetValue(sharedName, out var store))
        {
            var path = PathOf(sharedName);
            store = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new()
                : new();
            stores[sharedName] = store;
        }
        return store;
    }

    void Save(string sharedName)
    {
        var path = PathOf(sharedName);
        var temp = path + ".tmp";
        File.WriteAllText(temp, JsonSerializer.Serialize(Store(sharedName)));
        File.Move(temp, path, true);
    }
}
