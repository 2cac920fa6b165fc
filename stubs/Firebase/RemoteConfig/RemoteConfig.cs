// Stand-in for Firebase.RemoteConfig.RemoteConfig (Firebase iOS binding): there is no config server here; the values
// published with Publish (as on the Firebase console) are what a fetch finds, and until then every value comes from
// the app's defaults.
using System.Globalization;
using Foundation;

namespace Firebase.RemoteConfig;

public class RemoteConfig : NSObject
{
    static readonly Lazy<RemoteConfig> shared = new(() => new RemoteConfig());

    readonly object gate = new();
    readonly Dictionary<string, string> defaults = new();
    readonly Dictionary<string, string> published = new();
    readonly Dictionary<string, string> active = new();

    RemoteConfig() : base(NSObjectFlag.Empty)
    {
    }

    public static RemoteConfig SharedInstance => shared.Value;

    public RemoteConfigSettings ConfigSettings { get; set; } = new();

    /// <summary>
    /// Stand-in only, in place of the Firebase console: publishes a value (text, as the console holds it) under
    /// the key, or takes the key out when the value is null. The app sees it after its next fetch and activate.
    /// </summary>
    public void Publish(string key, string? value)
    {
        ArgumentNullException.ThrowIfNull(key);
        lock (gate)
        {
            if (value is null)
                published.Remove(key);
            else
                published[key] = value;
        }
    }

    /// <summary>Fetches the published values and makes them the active ones, over the defaults.</summary>
    public Task<RemoteConfigFetchAndActivateStatus> FetchAndActivateAsync()
    {
        lock (gate)
        {
            if (active.Count == published.Count && !active.Except(published).Any())
                return Task.FromResult(RemoteConfigFetchAndActivateStatus.SuccessUsingPreFetchedData);
            active.Clear();
            foreach (var (key, value) in published)
                active[key] = value;
            return Task.FromResult(RemoteConfigFetchAndActivateStatus.SuccessFetchedFromRemote);
        }
    }

    /// <summary>Replaces the defaults with these keys and values (strings or numbers).</summary>
    public void SetDefaults(NSDictionary defaults)
    {
        lock (gate)
        {
            this.defaults.Clear();
            if (defaults is null)
                return;
            foreach (var (key, value) in defaults)
            {
                if (key is not null && value is not null and not NSNull)
                    this.defaults[key.ToString()!] = AsText(value);
            }
        }
    }

    public RemoteConfigValue GetConfigValue(string key)
    {
        ArgumentNullException.ThrowIfNull(key);
        lock (gate)
            return new RemoteConfigValue(active.TryGetValue(key, out var value) ? value : defaults.GetValueOrDefault(key));
    }

    /// <summary>Numbers keep their digits ("12", "0.5"); a bool is "1" or "0", as iOS writes it.</summary>
    static string AsText(NSObject value) => value switch
    {
        NSNumber n when n.ObjCType == "c" => n.BoolValue ? "1" : "0",
        NSNumber n when n.ObjCType is "f" or "d" => n.DoubleValue.ToString("R", CultureInfo.InvariantCulture),
        NSNumber n => n.Int64Value.ToString(CultureInfo.InvariantCulture),
        NSData data => data.ToString(),
        _ => value.ToString() ?? string.Empty
    };
}
