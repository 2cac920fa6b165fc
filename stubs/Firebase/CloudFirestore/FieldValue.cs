// Stand-in for Firebase.CloudFirestore.FieldValue (Firebase iOS binding): markers Firestore replaces when it
// stores a write.
using Foundation;

namespace Firebase.CloudFirestore;

public class FieldValue : NSObject
{
    FieldValue() : base(NSObjectFlag.Empty)
    {
    }

    /// <summary>Stored as the time of the write.</summary>
    public static FieldValue ServerTimestamp { get; } = new FieldValue();
}
