// Stand-in for Firebase.Database.DataEventType (Firebase iOS binding).
namespace Firebase.Database;

public enum DataEventType : long
{
    ChildAdded,
    ChildRemoved,
    ChildChanged,
    ChildMoved,
    Value
}
