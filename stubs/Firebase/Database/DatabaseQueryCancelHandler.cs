// Stand-in for Firebase.Database.DatabaseQueryCancelHandler (Firebase iOS binding).
using Foundation;

namespace Firebase.Database;

public delegate void DatabaseQueryCancelHandler(NSError error);
