// Stand-in for Firebase.CloudFirestore.Firestore (Firebase iOS binding): a Firestore database kept in memory.
using Foundation;

namespace Firebase.CloudFirestore;

public class Firestore : NSObject
{
    static readonly Lazy<Firestore> shared = new(() => new Firestore());

    Firestore() : base(NSObjectFlag.Empty)
    {
    }

    public static Firestore SharedInstance => shared.Value;

    internal FirestoreStore Store { get; } = new();

    public CollectionReference GetCollection(string collectionPath) => new(this, FirestoreStore.NormalizePath(collectionPath));

    public WriteBatch CreateBatch() => new(this);
}
