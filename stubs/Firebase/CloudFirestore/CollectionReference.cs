// Stand-in for Firebase.CloudFirestore.CollectionReference (Firebase iOS binding).
using Foundation;

namespace Firebase.CloudFirestore;

public class CollectionReference : NSObject
{
    internal CollectionReference(Firestore firestore, string path) : base(NSObjectFlag.Empty)
    {
        Firestore = firestore;
        Path = path;
    }

    public Firestore Firestore { get; }
    public string Path { get; }

    /// <summary>A new document with an id made here; nothing is written until its data is set.</summary>
    public DocumentReference CreateDocument() => GetDocument(FirestoreStore.NewId());

    public DocumentReference GetDocument(string documentPath)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(documentPath);
        if (documentPath.Contains('/'))
            throw new ArgumentException("A document id cannot contain '/'.", nameof(documentPath));
        return new DocumentReference(this, documentPath);
    }

    /// <summary>Every document in the collection, by id.</summary>
    public Task<QuerySnapshot> GetDocumentsAsync() =>
        Task.FromResult(new QuerySnapshot(Firestore.Store.ReadAll(Path)
            .Select(d => new QueryDocumentSnapshot(GetDocument(d.Id), d.Data))
            .ToArray()));
}
