// Stand-in for Firebase.Database.Database (Firebase iOS binding): a Realtime Database kept in memory, or, when
// the app's LANVANIX_BACKEND_URL setting names the backend stand-in, kept there (its /firebase-database, which
// the backend writes too), so that app processes share one database as phones do: writes go to it, and a copy
// here follows its changes. Writes change the tree at once; every observer whose query sees the change is
// told, with child added, changed, moved and removed events worked out by comparing what its query saw before
// and after.
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Foundation;

namespace Firebase.Database;

public class Database : NSObject
{
    static readonly Lazy<Database> defaultInstance = new(() => new Database());

    readonly object gate = new();
    readonly List<Observer> observers = new();
    object? root;
    nuint nextObserverId = 1;
    readonly PushIdGenerator pushIds = new();
    readonly HttpClient? server;
    long version = -1;

    Database() : base(NSObjectFlag.Empty)
    {
        var backend = Environment.GetEnvironmentVariable("LANVANIX_BACKEND_URL");
        if (string.IsNullOrEmpty(backend))
            return;
        server = new HttpClient { BaseAddress = new Uri(backend.TrimEnd('/') + "/"), Timeout = Timeout.InfiniteTimeSpan };
        // The tree as the server has it now; with the server not up yet, following it brings it later.
        try { Apply(server.GetFromJsonAsync<JsonObject>("firebase-database").GetAwaiter().GetResult()!); }
        catch (HttpRequestException) { }
        _ = Task.Run(FollowServerAsync);
    }

    /// <summary>Takes each new version of the server's tree as it comes.</summary>
    async Task FollowServerAsync()
    {
        while (true)
        {
            try
            {
                Apply((await server!.GetFromJsonAsync<JsonObject>($"firebase-database?since={Interlocked.Read(ref version)}"))!);
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException or System.Text.Json.JsonException)
            {
                await Task.Delay(1000);
            }
        }
    }

    /// <summary>Puts the server's tree here if it is newer than the one here, and tells the observers.</summary>
    void Apply(JsonObject snapshot)
    {
        var events = new List<(int Order, Action Raise)>();
        lock (gate)
        {
            var newVersion = (long)snapshot["version"]!;
            if (newVersion <= version)
                return;
            version = newVersion;
            root = DatabaseTree.FromJson(snapshot["root"]);
            Notify(events);
        }
        Raise(events);
    }

    public static Database DefaultInstance => defaultInstance.Value;

    public DatabaseReference GetReferenceFromPath(string path) => new(this, DatabaseTree.Split(path));

    internal string NextPushId()
    {
        lock (gate)
            return pushIds.Next();
    }

    internal object? Read(IReadOnlyList<string> path)
    {
        lock (gate)
            return DatabaseTree.AtPath(root, path);
    }

    /// <summary>Applies the writes (each a path and its new value, null to remove) together, then tells the observers.</summary>
    internal void Write(IEnumerable<(string[] Path, object? Value)> writes)
    {
        if (server != null)
        {
            var body = new JsonArray(writes.Select(w => (JsonNode)new JsonObject { ["path"] = string.Join('/', w.Path), ["value"] = DatabaseTree.ToJson(w.Value) }).ToArray());
            using var response = server.PostAsJsonAsync("firebase-database", body).GetAwaiter().GetResult().EnsureSuccessStatusCode();
            Apply(response.Content.ReadFromJsonAsync<JsonObject>().GetAwaiter().GetResult()!);
            return;
        }
        var events = new List<(int Order, Action Raise)>();
        lock (gate)
        {
            foreach (var (path, value) in writes)
                root = DatabaseTree.SetAt(root, path, 0, value);
            Notify(events);
        }
        Raise(events);
    }

    void Notify(List<(int Order, Action Raise)> events)
    {
        foreach (var observer in observers)
        {
            var raised = new List<Action>();
            observer.Update(root, raised);
            events.AddRange(raised.Select(r => (observer.EventOrder, r)));
        }
    }

    // As Firebase does: removals first, then additions, moves, changes, and values last.
    static void Raise(List<(int Order, Action Raise)> events)
    {
        foreach (var (_, raise) in events.OrderBy(e => e.Order))
            raise();
    }

    internal nuint Observe(IReadOnlyList<string> path, QuerySpec spec, DataEventType type, DatabaseQueryUpdateHandler handler, bool once)
    {
        ArgumentNullException.ThrowIfNull(handler);
        var events = new List<Action>();
        nuint id;
        lock (gate)
        {
            id = nextObserverId++;
            var observer = new Observer(id, path, spec, type, handler);
            observer.Start(root, events, once);
            if (!once)
                observers.Add(observer);
        }
        foreach (var raise in events)
            raise();
        return id;
    }

    internal void RemoveObserver(nuint id)
    {
        lock (gate)
            observers.RemoveAll(o => o.Id == id);
    }

    /// <summary>One ObserveEvent registration and what its query saw last.</summary>
    sealed class Observer
    {
        readonly IReadOnlyList<string> path;
        readonly QuerySpec spec;
        readonly DataEventType type;
        readonly DatabaseQueryUpdateHandler handler;
        List<(string Key, string Canonical)> lastChildren = new();
        string? lastWhole;

        public Observer(nuint id, IReadOnlyList<string> path, QuerySpec spec, DataEventType type, DatabaseQueryUpdateHandler handler)
        {
            Id = id;
            this.path = path;
            this.spec = spec;
            this.type = type;
            this.handler = handler;
        }

        public nuint Id { get; }

        public int EventOrder => type switch
        {
            DataEventType.ChildRemoved => 0,
            DataEventType.ChildAdded => 1,
            DataEventType.ChildMoved => 2,
            DataEventType.ChildChanged => 3,
            _ => 4
        };

        string? Name => path.Count == 0 ? null : path[^1];

        /// <summary>The first events: the value, or every child as added.</summary>
        public void Start(object? root, List<Action> events, bool once)
        {
            var (value, keys) = View(root);
            Remember(value, keys);
            if (type == DataEventType.Value)
            {
                events.Add(Raise(new DataSnapshot(Name, Whole(value, keys), keys), null));
            }
            else if (type == DataEventType.ChildAdded)
            {
                string? previous = null;
                foreach (var key in once ? keys.Take(1) : keys)
                {
                    events.Add(Raise(new DataSnapshot(key, DatabaseTree.Child(value, key)), previous));
                    previous = key;
                }
            }
        }

        /// <summary>Compares what the query sees now with what it saw, and queues the events of this observer's type.</summary>
        public void Update(object? root, List<Action> events)
        {
            var (value, keys) = View(root);
            var before = lastChildren;
            var beforeWhole = lastWhole;
            Remember(value, keys);
            var after = lastChildren;

            switch (type)
            {
                case DataEventType.Value:
                    if (beforeWhole != lastWhole)
                        events.Add(Raise(new DataSnapshot(Name, Whole(value, keys), keys), null));
                    break;

                case DataEventType.ChildRemoved:
                    var kept = after.Select(c => c.Key).ToHashSet();
                    foreach (var (key, _) in before.Where(c => !kept.Contains(c.Key)))
                        events.Add(Raise(new DataSnapshot(key, removedValues.GetValueOrDefault(key)), null));
                    break;

                case DataEventType.ChildAdded:
                case DataEventType.ChildChanged:
                case DataEventType.ChildMoved:
                    var old = before.ToDictionary(c => c.Key, c => c.Canonical);
                    var oldOrder = before.Select(c => c.Key).Where(k => after.Any(a => a.Key == k)).ToList();
                    var newOrder = after.Select(c => c.Key).Where(old.ContainsKey).ToList();
                    for (var i = 0; i < after.Count; i++)
                    {
                        var (key, canonical) = after[i];
                        var previous = i == 0 ? null : after[i - 1].Key;
                        var raise = type switch
                        {
                            DataEventType.ChildAdded => !old.ContainsKey(key),
                            DataEventType.ChildChanged => old.TryGetValue(key, out var was) && was != canonical,
                            // Only a child whose own data changed is said to move; the others just shift around it.
                            _ => old.TryGetValue(key, out var previousData) && previousData != canonical && oldOrder.IndexOf(key) != newOrder.IndexOf(key)
                        };
                        if (raise)
                            events.Add(Raise(new DataSnapshot(key, DatabaseTree.Child(value, key)), previous));
                    }
                    break;
            }
        }

        Dictionary<string, object?> removedValues = new();
        Dictionary<string, object?> lastValues = new();

        (object? Value, IReadOnlyList<string> Keys) View(object? root)
        {
            var value = DatabaseTree.AtPath(root, path);
            var keys = spec.IsDefault ? DatabaseTree.SortedKeys(value) : spec.Apply(value);
            return (value, keys);
        }

        void Remember(object? value, IReadOnlyList<string> keys)
        {
            // Removed children are told with the data they last had.
            removedValues = lastValues;
            lastValues = keys.ToDictionary(k => k, k => DatabaseTree.Child(value, k));
            lastChildren = keys.Select(k => (k, DatabaseTree.Canonical(DatabaseTree.Child(value, k)))).ToList();
            lastWhole = DatabaseTree.Canonical(Whole(value, keys));
        }

        /// <summary>What the query sees as a whole: the node itself, or only the children it keeps.</summary>
        object? Whole(object? value, IReadOnlyList<string> keys)
        {
            if (spec.IsDefault || value is not Dictionary<string, object> branch)
                return spec.IsDefault ? value : null;
            var kept = keys.ToDictionary(k => k, k => branch[k]);
            return kept.Count == 0 ? null : kept;
        }

        Action Raise(DataSnapshot snapshot, string? previous) => () => handler(snapshot, previous);
    }
}
