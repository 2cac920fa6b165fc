// Stand-in for Firebase.CloudFirestore.QueryDocumentSnapshot (Firebase iOS binding): a document a query found.
using Foundation;

namespace Firebase.CloudFirestore;

public class QueryDocumentSnapshot : DocumentSnapshot
{
    internal QueryDocumentSnapshot(DocumentReference reference, NSDictionary<NSString, NSObject> data) : base(reference, data)
    {
    }
}
