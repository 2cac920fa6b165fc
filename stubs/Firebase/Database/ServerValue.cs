// Stand-in for Firebase.Database.ServerValue (Firebase iOS binding): values the database fills in when it
// stores a write.
using Foundation;

namespace Firebase.Database;

public static class ServerValue
{
    internal const string PlaceholderKey = ".sv";
    internal const string TimestampName = "timestamp";

    /// <summary>Stored as the write's time, in milliseconds since 1970.</summary>
    public static NSDictionary Timestamp => new NSDictionary(new NSString(PlaceholderKey), new NSString(TimestampName));
}
