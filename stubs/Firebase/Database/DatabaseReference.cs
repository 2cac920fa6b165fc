// Stand-in for Firebase.Database.DatabaseReference (Firebase iOS binding): a location in the database, to
// read and write. Writes complete before the call returns (kept here, or at the backend stand-in).
using Foundation;

namespace Firebase.Database;

public class DatabaseReference : DatabaseQuery
{
    internal DatabaseReference(Database database, string[] path) : base(database, path, QuerySpec.None)
    {
    }

    /// <summary>The last part of the path; null at the root.</summary>
    public string? Key => PathSegments.Length == 0 ? null : PathSegments[^1];

    public DatabaseReference GetChild(string path) => new(Db, PathSegments.Concat(DatabaseTree.Split(path)).ToArray());

    /// <summary>A new child with a key made here, ordered after the ones made before it; nothing is written.</summary>
    public DatabaseReference GetChildByAutoId() => GetChild(Db.NextPushId());

    /// <summary>Replaces the data here; null removes it.</summary>
    public void SetValue(NSObject? value, DatabaseReferenceCompletionHandler? completionBlock = null) =>
        Write(() => [(PathSegments, DatabaseTree.FromNative(value))], completionBlock);

    /// <summary>Writes each key (which may be a path below here) and leaves other children as they are.</summary>
    public void UpdateChildValues(NSDictionary values, DatabaseReferenceCompletionHandler? completionBlock = null)
    {
        ArgumentNullException.ThrowIfNull(values);
        Write(() => values.Select(entry => (
            PathSegments.Concat(DatabaseTree.Split(entry.Key?.ToString())).ToArray(),
            DatabaseTree.FromNative(entry.Value))).ToList(), completionBlock);
    }

    public void RemoveValue(DatabaseReferenceCompletionHandler? completionBlock = null) =>
        Write(() => [(PathSegments, null)], completionBlock);

    /// <summary>Reads the data here as it is now.</summary>
    public void GetData(DatabaseDataCompletionHandler completion)
    {
        ArgumentNullException.ThrowIfNull(completion);
        completion(null, new DataSnapshot(Key, Db.Read(PathSegments)));
    }

    void Write(Func<IEnumerable<(string[] Path, object? Value)>> writes, DatabaseReferenceCompletionHandler? completion)
    {
        NSError? error = null;
        try
        {
            Db.Write(writes());
        }
        catch (ArgumentException ex)
        {
            var info = new NSDictionary(NSError.LocalizedDescriptionKey, new NSString(ex.Message));
            error = new NSError(new NSString("com.firebase"), 1, info);
        }
        completion?.Invoke(error, this);
    }
}
