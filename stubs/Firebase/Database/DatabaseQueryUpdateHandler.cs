// Stand-in for Firebase.Database.DatabaseQueryUpdateHandler (Firebase iOS binding): told a snapshot and the
// key of the child before it (null for the first, and for removed children).
namespace Firebase.Database;

public delegate void DatabaseQueryUpdateHandler(DataSnapshot snapshot, string? previousSiblingKey);
