// Stand-in for Firebase.CloudFirestore.DocumentSnapshot (Firebase iOS binding): a document as it was read.
using Foundation;

namespace Firebase.CloudFirestore;

public class DocumentSnapshot : NSObject
{
    internal DocumentSnapshot(DocumentReference reference, NSDictionary<NSString, NSObject>? data) : base(NSObjectFlag.Empty)
    {
        Reference = reference;
        Data = data;
    }

    public DocumentReference Reference { get; }
    public string Id => Reference.Id;
    public bool Exists => Data is not null;

    /// <summary>The document's fields; null when it does not exist.</summary>
    public NSDictionary<NSString, NSObject>? Data { get; }
}
