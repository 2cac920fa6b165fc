// Stand-in for the app's REST servers (the user/OAuth host, the api host, team-service, boss-service,
// venue-service, the places API and the play-token API): one minimal API, each host under its own path
// (/{host}/...), the app's LANVANIX_BACKEND_URL setting points the clients here. Data lives in memory.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Backend;

public static class Server
{
    /// <summary>
    /// Builds the server with the app's hosts mapped; args as for `dotnet run` (e.g. --urls http://127.0.0.1:5080).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();
        var store = new Store();
        app.Services.GetType(); // nothing else is registered; the store is captured by the handlers
        AppHosts.Map(app, store);
        RealtimeDatabase.Map(app, store.Database);
        return app;
    }

    /// <summary>
    /// Starts the server in this process on the given url (e.g. http://127.0.0.1:0 for a free port); dispose to stop.
    /// </summary>
    public static RunningServer Start(string url, Action<WebApplication> map = null)
    {
        var app = Build(new[] { "--urls", url });
        map?.Invoke(app);
        app.StartAsync().GetAwaiter().GetResult();
        var address = app.Urls.First();
        return new RunningServer(app, address);
    }
}

public sealed class RunningServer : IDisposable
{
    private readonly WebApplication app;

    /// <summary>The address it listens on, e.g. http://127.0.0.1:39211.</summary>
    public string Url { get; }

    internal RunningServer(WebApplication app, string url)
    {
        this.app = app;
        Url = url;
    }

    public void Dispose()
    {
        app.StopAsync().GetAwaiter().GetResult();
        ((IDisposable)app).Dispose();
    }
}

/// <summary>
/// JSON helpers shared by the hosts.
/// </summary>
internal static class J
{
    public static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web);

    public static string Now() => DateTime.UtcNow.ToString("o");

    public static string Str(this JsonNode node, string key) => node?[key] is JsonValue v ? (v.TryGetValue(out string s) ? s : v.ToJsonString().Trim('"')) : null;

    public static int Int(this JsonNode node, string key, int fallback = 0)
    {
        var v = node?[key] as JsonValue;
        if (v == null) return fallback;
        if (v.TryGetValue(out int i)) return i;
        if (v.TryGetValue(out long l)) return (int)l;
        if (v.TryGetValue(out double d)) return (int)d;
        return v.TryGetValue(out string s) && int.TryParse(s, out i) ? i : fallback;
    }

    public static bool Bool(this JsonNode node, string key) => node?[key] is JsonValue v && ((v.TryGetValue(out bool b) && b) || (v.TryGetValue(out string s) && bool.TryParse(s, out b) && b));

    public static JsonNode Clone(this JsonNode node) => node?.DeepClone();

    public static JsonArray Array(IEnumerable<JsonNode> items) => new(items.Select(i => i?.DeepClone()).ToArray());

    /// <summary>The api envelope: {"result": ..., "metadata": {...}}.</summary>
    public static IResult Ok(JsonNode result, JsonObject pagination = null)
    {
        var body = new JsonObject { ["result"] = result?.DeepClone() };
        if (pagination != null) body["metadata"] = new JsonObject { ["pagination"] = pagination };
        return Results.Content(body.ToJsonString(), "application/json");
    }

    public static IResult Raw(JsonNode node, int status = 200) => Results.Content(node?.ToJsonString() ?? "null", "application/json", null, status);

    public static IResult Error(int status, string code, string message) =>
        Raw(new JsonObject { ["error"] = code, ["error_description"] = message, ["errors"] = new JsonObject { ["code"] = code, ["message"] = message } }, status);

    /// <summary>One page of a list and its pagination metadata.</summary>
    public static (JsonArray items, JsonObject pagination) Page(IEnumerable<JsonNode> all, int page, int perPage)
    {
        var list = all.ToList();
        page = Math.Max(1, page);
        perPage = perPage <= 0 ? 25 : perPage;
        var items = Array(list.Skip((page - 1) * perPage).Take(perPage));
        var pagination = new JsonObject
        {
            ["current_page"] = page,
            ["per_page"] = perPage,
            ["total"] = list.Count,
            ["total_pages"] = (list.Count + perPage - 1) / perPage
        };
        return (items, pagination);
    }

    public static async Task<JsonObject> Body(HttpRequest request)
    {
        if (request.ContentLength == 0) return new JsonObject();
        try
        {
            return await JsonNode.ParseAsync(request.Body) as JsonObject ?? new JsonObject();
        }
        catch (JsonException)
        {
            return new JsonObject();
        }
    }
}
