// Stand-in for Firebase.RemoteConfig.RemoteConfig (Firebase iOS binding): there is no config server here, so a
// fetch finds nothing new and every value comes from the app's defaults.
using System.Globalization;
using Foundation;

namespace Firebase.RemoteConfig;

public class RemoteConfig : NSObject
{
    static readonly Lazy<RemoteConfig> shared = new(() => new RemoteConfig());

    readonly object gate = new();
    readonly Dictionary<string, string> defaults = new();

    RemoteConfig() : base(NSObjectFlag.Empty)
    {
    }

    public static RemoteConfig SharedInstance => shared.Value;

    public RemoteConfigSettings ConfigSettings { get; set; } = new();

    /// <summary>Nothing is fetched; the values in force (the defaults) stay active.</summary>
    public Task<RemoteConfigFetchAndActivateStatus> FetchAndActivateAsync() =>
        Task.FromResult(RemoteConfigFetchAndActivateStatus.SuccessUsingPreFetchedData);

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
            return new RemoteConfigValue(defaults.GetValueOrDefault(key));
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
