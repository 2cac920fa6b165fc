// Stand-in for the Firebase Realtime Database server the chat uses (channel metadata, messages, read marks):
// one JSON tree, in memory. The app processes' database stand-ins (stubs/Firebase, Database.cs) write to it
// and follow it under /firebase-database, so two apps share one chat as two phones do; the backend writes
// to it too, as the chat server does (a team's channel when the team is made, its users as the roster
// changes, its last message time when a message is written).
using System.Text.Json.Nodes;

namespace Backend;

public sealed class RealtimeDatabase
{
    private readonly object gate = new();
    private JsonObject root = new();
    private long version;
    private TaskCompletionSource changed = new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>Puts each value at its path (null removes it) together, as one new version of the tree.</summary>
    public void Write(IEnumerable<(string Path, JsonNode Value)> writes)
    {
        TaskCompletionSource done;
        lock (gate)
        {
            foreach (var (path, value) in writes)
            {
                var keys = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
                SetAt(root, keys, 0, value?.DeepClone());
                // As the chat server does, a message written to a channel sets the channel's last message time.
                if (keys is ["channel-messages-v2", var channel, _] && value is JsonObject message && message["timestamp"] is JsonValue time)
                    SetAt(root, ["channel-metadata", channel, "lastMessageTimestamp"], 0, time.DeepClone());
            }
            version++;
            (done, changed) = (changed, new(TaskCreationOptions.RunContinuationsAsynchronously));
        }
        done.TrySetResult();
    }

    /// <summary>Sets the value under a branch; a branch left empty goes too. Tells whether the branch is empty.</summary>
    private static bool SetAt(JsonObject branch, string[] path, int depth, JsonNode value)
    {
        var key = path[depth];
        if (depth == path.Length - 1)
        {
            branch.Remove(key);
            if (value != null && value is not JsonObject { Count: 0 })
                branch[key] = value;
        }
        else
        {
            if (branch[key] is not JsonObject child)
                branch[key] = child = new JsonObject();
            if (SetAt(child, path, depth + 1, value))
                branch.Remove(key);
        }
        return branch.Count == 0;
    }

    /// <summary>The tree and its version: at once if it is not the version the caller has, else when it next changes (or after a while).</summary>
    public async Task<JsonObject> NextAsync(long since, CancellationToken token)
    {
        Task wait;
        lock (gate)
        {
            if (version != since) return Snapshot();
            wait = changed.Task;
        }
        await Task.WhenAny(wait, Task.Delay(TimeSpan.FromSeconds(20), token));
        lock (gate) return Snapshot();
    }

    private JsonObject Snapshot() => new() { ["version"] = version, ["root"] = root.DeepClone() };

    /// <summary>
    /// GET /firebase-database?since=version: the tree once it differs from that version (long poll);
    /// POST /firebase-database with [{"path": "a/b", "value": ...}]: the writes, answered with the new tree.
    /// </summary>
    public static void Map(WebApplication app, RealtimeDatabase database)
    {
        app.MapGet("/firebase-database", async (long? since, CancellationToken token) =>
        {
            // A wait ends when the server stops, so that it stops at once.
            using var stopping = CancellationTokenSource.CreateLinkedTokenSource(token, app.Lifetime.ApplicationStopping);
            try { return J.Raw(await database.NextAsync(since ?? -1, stopping.Token)); }
            catch (OperationCanceledException) { return Results.StatusCode(499); }
        });
        app.MapPost("/firebase-database", async (HttpRequest request) =>
        {
            var writes = await JsonNode.ParseAsync(request.Body) as JsonArray ?? new JsonArray();
            database.Write(writes.Select(w => (w.Str("path"), w["value"])).ToList());
            return J.Raw(await database.NextAsync(-1, CancellationToken.None));
        });
    }
}
