// Stand-in for a Realtime Database query's constraints (Firebase iOS binding): ordering, range and limit.
using Foundation;

namespace Firebase.Database;

/// <summary>
/// Orders a branch's child keys by the OrderByChild value (ties by key) or else by key, filters
/// them by StartAt and EndAt, then applies both limits in turn: with five keys, first 3 then last 2
/// keeps keys two and three.
/// </summary>
internal sealed record QuerySpec
{
    public static readonly QuerySpec None = new();

    public bool OrderByKey { get; init; }
    public string[]? OrderByChild { get; init; }
    public NSObject? StartAt { get; init; }
    public NSObject? EndAt { get; init; }
    public uint? LimitToFirst { get; init; }
    public uint? LimitToLast { get; init; }

    public bool IsDefault => this == None;

    /// <summary>The keys of the children of <paramref name="value"/> that the query keeps, in its order.</summary>
    public IReadOnlyList<string> Apply(object? value)
    {
        if (value is not Dictionary<string, object> branch)
            return Array.Empty<string>();

        IEnumerable<string> keys;
        if (OrderByChild is { } childPath)
        {
            keys = branch.Keys
                .OrderBy(k => DatabaseTree.AtPath(branch[k], childPath), Comparer<object?>.Create(DatabaseTree.CompareValues))
                .ThenBy(k => k, DatabaseTree.KeyComparer.Instance);
            if (StartAt is not null)
                keys = keys.Where(k => DatabaseTree.CompareValues(DatabaseTree.AtPath(branch[k], childPath), StartAt) >= 0);
            if (EndAt is not null)
                keys = keys.Where(k => DatabaseTree.CompareValues(DatabaseTree.AtPath(branch[k], childPath), EndAt) <= 0);
        }
        else
        {
            keys = branch.Keys.OrderBy(k => k, DatabaseTree.KeyComparer.Instance);
            if (StartAt is not null)
                keys = keys.Where(k => DatabaseTree.KeyComparer.Instance.Compare(k, StartAt.ToString()) >= 0);
            if (EndAt is not null)
                keys = keys.Where(k => DatabaseTree.KeyComparer.Instance.Compare(k, EndAt.ToString()) <= 0);
        }

        var list = keys.ToList();
        if (LimitToFirst is { } first && list.Count > first)
            list = list.Take((int)Math.Min(first, int.MaxValue)).ToList();
        if (LimitToLast is { } last && list.Count > last)
            list = list.Skip(list.Count - (int)Math.Min(last, int.MaxValue)).ToList();
        return list;
    }
}
