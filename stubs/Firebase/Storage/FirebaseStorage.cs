// Stand-in for Firebase.Storage.FirebaseStorage (the Firebase Storage client the app calls): a bucket kept in
// memory. Uploaded bytes are kept by path and a download URL naming the bucket, path and a token is handed back.
using System.Collections.Concurrent;

namespace Firebase.Storage;

/// <summary>
/// Keeps uploads in memory rather than sending them to the server: one static map shared by every
/// instance, keyed by bucket and path, where a new upload replaces the old one; the auth token is
/// fetched but never sent.
/// </summary>
public class FirebaseStorage
{
    static readonly ConcurrentDictionary<string, StoredObject> objects = new();

    public FirebaseStorage(string storageBucket, FirebaseStorageOptions? options = null)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(storageBucket);
        StorageBucket = storageBucket;
        Options = options ?? new FirebaseStorageOptions();
    }

    public string StorageBucket { get; }
    public FirebaseStorageOptions Options { get; }

    public FirebaseStorageReference Child(string childRoot) => new(this, [childRoot]);

    internal sealed record StoredObject(byte[] Data, string Token);

    internal async Task<string> PutAsync(string path, Stream stream)
    {
        ArgumentNullException.ThrowIfNull(stream);
        await AuthorizeAsync().ConfigureAwait(false);
        using var copy = new MemoryStream();
        await stream.CopyToAsync(copy).ConfigureAwait(false);
        var stored = new StoredObject(copy.ToArray(), Guid.NewGuid().ToString());
        objects[Key(path)] = stored;
        return DownloadUrl(path, stored.Token);
    }

    internal async Task DeleteAsync(string path)
    {
        await AuthorizeAsync().ConfigureAwait(false);
        if (!objects.TryRemove(Key(path), out _))
            throw new InvalidOperationException($"Object does not exist at location: {path}");
    }

    async Task AuthorizeAsync()
    {
        if (Options.AuthTokenAsyncFactory is { } factory)
            _ = await factory().ConfigureAwait(false);
    }

    string Key(string path) => StorageBucket + "/" + path;

    string DownloadUrl(string path, string token) =>
        $"https://firebasestorage.googleapis.com/v0/b/{Uri.EscapeDataString(StorageBucket)}/o/{Uri.EscapeDataString(path)}?alt=media&token={token}";
}
