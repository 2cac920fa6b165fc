// Stand-in for the completion of Firebase.Database.DatabaseReference.GetData (Firebase iOS binding).
using Foundation;

namespace Firebase.Database;

public delegate void DatabaseDataCompletionHandler(NSError? error, DataSnapshot? snapshot);
