// Stand-in for Firebase.Storage.FirebaseStorageReference (the Firebase Storage client the app calls): a path
// in the bucket.
namespace Firebase.Storage;

public class FirebaseStorageReference
{
    readonly FirebaseStorage storage;
    readonly IReadOnlyList<string> children;

    internal FirebaseStorageReference(FirebaseStorage storage, IReadOnlyList<string> children)
    {
        this.storage = storage;
        this.children = children;
    }

    string Path => string.Join('/', children.SelectMany(c => c.Split('/', StringSplitOptions.RemoveEmptyEntries)));

    public FirebaseStorageReference Child(string name) => new(storage, [.. children, name]);

    /// <summary>Uploads the rest of the stream to this path and gives the object's download URL.</summary>
    public Task<string> PutAsync(Stream stream) => storage.PutAsync(Path, stream);

    public Task DeleteAsync() => storage.DeleteAsync(Path);
}
