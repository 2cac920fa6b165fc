namespace LanvaNix.Services.Firebase;

/// <summary>
/// Marks a property to hold the document ID.
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
public sealed class FirebaseDataSnapshotIDAttribute : Attribute
{
    /// <summary>
    /// The marked property must be a string, or the id is not set.
    /// </summary>
    public FirebaseDataSnapshotIDAttribute()
    {
    }
}
