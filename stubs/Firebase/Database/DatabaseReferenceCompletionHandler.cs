// Stand-in for Firebase.Database.DatabaseReferenceCompletionHandler (Firebase iOS binding): told whether a
// write was accepted (error null) and where it went.
using Foundation;

namespace Firebase.Database;

public delegate void DatabaseReferenceCompletionHandler(NSError? error, DatabaseReference reference);
