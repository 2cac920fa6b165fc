// Stand-in for Firebase.CloudFirestore.WriteBatch (Firebase iOS binding): writes queued and stored together
// on commit.
using System.Collections;
using Foundation;

namespace Firebase.CloudFirestore;

public class WriteBatch : NSObject
{
    readonly Firestore firestore;
    readonly List<(string Collection, string Id, IDictionary? Data, bool Merge)> writes = new();
    bool committed;

    internal WriteBatch(Firestore firestore) : base(NSObjectFlag.Empty) => this.firestore = firestore;

    public WriteBatch SetData(Dictionary<object, object> data, DocumentReference document, bool merge)
    {
        ArgumentNullException.ThrowIfNull(data);
        ArgumentNullException.ThrowIfNull(document);
        ThrowIfCommitted();
        // The data is copied now, so later changes to the caller's dictionary are not written.
        writes.Add((document.Parent.Path, document.Id, new Dictionary<object, object>(data), merge));
        return this;
    }

    public Task CommitAsync()
    {
        ThrowIfCommitted();
        committed = true;
        firestore.Store.Write(writes);
        return Task.CompletedTask;
    }

    void ThrowIfCommitted()
    {
        if (committed)
            throw new InvalidOperationException("A write batch can no longer be used after commit() has been called.");
    }
}
