// Stand-in for Akavache's persistent blob cache (Akavache): entries live in memory and are written through
// to one JSON file after every change, so they survive a restart. Objects are stored as JSON with their
// type's name, which GetAllObjects<T> goes by.
using System.Reactive;
using System.Reactive.Subjects;
using Newtonsoft.Json;

namespace Akavache;

/// <summary>
/// Values are written to the file as they are, with no encryption, unlike Akavache's secure cache,
/// which encrypts data before storing it.
/// </summary>
public sealed class FileBlobCache : ISecureBlobCache
{
    sealed class Entry
    {
        public byte[] Value { get; set; } = [];
        public string? TypeName { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public DateTimeOffset? ExpiresAt { get; set; }
    }

    readonly string path;
    readonly object gate = new();
    Dictionary<string, Entry>? entries;
    bool disposed;

    public FileBlobCache(string path)
    {
        this.path = path ?? throw new ArgumentNullException(nameof(path));
    }

    /// <summary>The file the cache is kept in.</summary>
    public string FilePath => path;

    public AsyncSubject<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null) =>
        Run(() => Put(key, data, null, absoluteExpiration));

    public AsyncSubject<byte[]> Get(string key) => Run(() => Find(key).Value);

    public AsyncSubject<Unit> Invalidate(string key) => Run(() =>
    {
        ArgumentNullException.ThrowIfNull(key);
        if (Entries.Remove(key))
            Save();
        return Unit.Default;
    });

    public AsyncSubject<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null) =>
        Run(() => Put(key, Serialize(value), typeof(T).FullName, absoluteExpiration));

    public AsyncSubject<T> GetObject<T>(string key) => Run(() => Deserialize<T>(Find(key).Value));

    public AsyncSubject<IEnumerable<T>> GetAllObjects<T>() => Run(() =>
    {
        var typeName = typeof(T).FullName;
        var now = DateTimeOffset.Now;
        return (IEnumerable<T>)Entries.Values
            .Where(e => e.TypeName == typeName && !IsExpired(e, now))
            .Select(e => Deserialize<T>(e.Value))
            .ToList();
    });

    public AsyncSubject<Unit> InvalidateObject<T>(string key) => Invalidate(key);

    public AsyncSubject<Unit> InvalidateAllObjects<T>() => Run(() =>
    {
        var typeName = typeof(T).FullName;
        var keys = Entries.Where(e => e.Value.TypeName == typeName).Select(e => e.Key).ToList();
        foreach (var key in keys)
            Entries.Remove(key);
        if (keys.Count > 0)
            Save();
        return Unit.Default;
    });

    public void Dispose()
    {
        lock (gate)
            disposed = true;
    }

    /// <summary>Does the work now, under the cache's lock, and hands back its result or error as a completed subject.</summary>
    AsyncSubject<TResult> Run<TResult>(Func<TResult> work)
    {
        // The work runs at once on the calling thread, and the subject is already finished when it
        // is returned, unlike Akavache, which does the work on a scheduler and delivers the result
        // later.
        var result = new AsyncSubject<TResult>();
        try
        {
            TResult value;
            lock (gate)
            {
                ObjectDisposedException.ThrowIf(disposed, this);
                value = work();
            }
            result.OnNext(value);
            result.OnCompleted();
        }
        catch (Exception ex)
        {
            result.OnError(ex);
        }
        return result;
    }

    Dictionary<string, Entry> Entries => entries ??= Load();

    Unit Put(string key, byte[] data, string? typeName, DateTimeOffset? absoluteExpiration)
    {
        ArgumentNullException.ThrowIfNull(key);
        Entries[key] = new Entry
        {
            Value = data ?? [],
            TypeName = typeName,
            CreatedAt = DateTimeOffset.Now,
            ExpiresAt = absoluteExpiration
        };
        Save();
        return Unit.Default;
    }

    Entry Find(string key)
    {
        ArgumentNullException.ThrowIfNull(key);
        if (!Entries.TryGetValue(key, out var entry))
            throw new KeyNotFoundException($"The given key '{key}' was not present in the cache.");
        if (IsExpired(entry, DateTimeOffset.Now))
        {
            Entries.Remove(key);
            Save();
            throw new KeyNotFoundException($"The given key '{key}' was not present in the cache.");
        }
        return entry;
    }

    static bool IsExpired(Entry entry, DateTimeOffset now) => entry.ExpiresAt is { } expires && expires <= now;

    static byte[] Serialize<T>(T value) =>
        System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));

    static T Deserialize<T>(byte[] data) =>
        JsonConvert.DeserializeObject<T>(System.Text.Encoding.UTF8.GetString(data))!;

    Dictionary<string, Entry> Load()
    {
        if (!File.Exists(path))
            return new Dictionary<string, Entry>();
        var text = File.ReadAllText(path);
        return JsonConvert.DeserializeObject<Dictionary<string, Entry>>(text) ?? new Dictionary<string, Entry>();
    }

    void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var temp = path + ".tmp";
        File.WriteAllText(temp, JsonConvert.SerializeObject(entries));
        File.Move(temp, path, overwrite: true);
    }
}
