// Stand-in for Firebase.Database.DataSnapshot (Firebase iOS binding): the data at a location at one moment.
using Foundation;

namespace Firebase.Database;

public class DataSnapshot : NSObject
{
    readonly object? value;
    readonly IReadOnlyList<string> childKeys;

    internal DataSnapshot(string? key, object? value, IReadOnlyList<string>? childKeys = null) : base(NSObjectFlag.Empty)
    {
        Key = key;
        this.value = value;
        this.childKeys = childKeys ?? DatabaseTree.SortedKeys(value);
    }

    /// <summary>The last part of the location's path; null at the root.</summary>
    public string? Key { get; }

    public bool Exists => value is not null;

    public bool HasChildren => childKeys.Count > 0;

    public nuint ChildrenCount => (nuint)childKeys.Count;

    /// <summary>The data as Foundation objects (dictionaries, strings, numbers); NSNull when there is none.</summary>
    public NSObject GetValue() => DatabaseTree.ToNative(value) ?? NSNull.Null;

    /// <summary>The children's snapshots, in the query's order.</summary>
    public NSEnumerator Children => new ChildEnumerator(childKeys.Select(k => (NSObject)new DataSnapshot(k, DatabaseTree.Child(value, k))).ToList());

    sealed class ChildEnumerator : NSEnumerator
    {
        readonly IReadOnlyList<NSObject> items;
        int next;

        public ChildEnumerator(IReadOnlyList<NSObject> items) => this.items = items;

        public override NSObject NextObject() => next < items.Count ? items[next++] : null!;
    }
}
