// Stand-in for Firebase.CloudFirestore.QuerySnapshot (Firebase iOS binding): the documents a query found.
using Foundation;

namespace Firebase.CloudFirestore;

public class QuerySnapshot : NSObject
{
    internal QuerySnapshot(QueryDocumentSnapshot[] documents) : base(NSObjectFlag.Empty) => Documents = documents;

    public QueryDocumentSnapshot[] Documents { get; }
}
