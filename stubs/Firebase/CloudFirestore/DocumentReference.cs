// Stand-in for Firebase.CloudFirestore.DocumentReference (Firebase iOS binding): one document, to read and
// write. Writes are stored at once.
using Foundation;

namespace Firebase.CloudFirestore;

public class DocumentReference : NSObject
{
    internal DocumentReference(CollectionReference parent, string id) : base(NSObjectFlag.Empty)
    {
        Parent = parent;
        Id = id;
    }

    public CollectionReference Parent { get; }
    public string Id { get; }
    public string Path => Parent.Path + "/" + Id;

    /// <summary>Replaces the document's fields, or with <paramref name="merge"/> sets only the fields given.</summary>
    public Task SetDataAsync(Dictionary<object, object> documentData, bool merge = false)
    {
        ArgumentNullException.ThrowIfNull(documentData);
        Parent.Firestore.Store.Write([(Parent.Path, Id, documentData, merge)]);
        return Task.CompletedTask;
    }

    public Task<DocumentSnapshot> GetDocumentAsync() =>
        Task.FromResult(new DocumentSnapshot(this, Parent.Firestore.Store.Read(Parent.Path, Id)));

    public Task DeleteDocumentAsync()
    {
        Parent.Firestore.Store.Write([(Parent.Path, Id, null, false)]);
        return Task.CompletedTask;
    }
}
