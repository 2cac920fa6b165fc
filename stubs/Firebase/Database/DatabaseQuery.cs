// Stand-in for Firebase.Database.DatabaseQuery (Firebase iOS binding): a location with ordering, range and
// limit, to read once or observe.
using Foundation;

namespace Firebase.Database;

public class DatabaseQuery : NSObject
{
    internal DatabaseQuery(Database database, string[] path, QuerySpec spec) : base(NSObjectFlag.Empty)
    {
        Db = database;
        PathSegments = path;
        Spec = spec;
    }

    internal Database Db { get; }
    internal string[] PathSegments { get; }
    internal QuerySpec Spec { get; }

    /// <summary>Calls <paramref name="block"/> for each event of the type, starting now, until the observer is removed.</summary>
    public nuint ObserveEvent(DataEventType eventType, DatabaseQueryUpdateHandler block, DatabaseQueryCancelHandler? cancelBlock = null) =>
        Db.Observe(PathSegments, Spec, eventType, block, once: false);

    /// <summary>Calls <paramref name="block"/> once, with the data as it is now.</summary>
    public void ObserveSingleEvent(DataEventType eventType, DatabaseQueryUpdateHandler block, DatabaseQueryCancelHandler? cancelBlock = null) =>
        Db.Observe(PathSegments, Spec, eventType, block, once: true);

    public void RemoveObserver(nuint handle) => Db.RemoveObserver(handle);

    public DatabaseQuery GetQueryLimitedToFirst(nuint limit) => With(Spec with { LimitToFirst = (uint)Math.Min(limit, uint.MaxValue), LimitToLast = null });

    public DatabaseQuery GetQueryLimitedToLast(nuint limit) => With(Spec with { LimitToLast = (uint)Math.Min(limit, uint.MaxValue), LimitToFirst = null });

    public DatabaseQuery GetQueryOrderedByKey() => With(Spec with { OrderByKey = true, OrderByChild = null });

    public DatabaseQuery GetQueryOrderedByChild(string key) => With(Spec with { OrderByChild = DatabaseTree.Split(key), OrderByKey = false });

    public DatabaseQuery GetQueryStartingAtValue(NSObject startValue) => With(Spec with { StartAt = startValue });

    public DatabaseQuery GetQueryEndingAtValue(NSObject endValue) => With(Spec with { EndAt = endValue });

    DatabaseQuery With(QuerySpec spec) => new(Db, PathSegments, spec);
}
