// Stand-in for Firebase.RemoteConfig.RemoteConfigSettings (Firebase iOS binding).
using Foundation;

namespace Firebase.RemoteConfig;

public class RemoteConfigSettings : NSObject
{
    public RemoteConfigSettings() : base(NSObjectFlag.Empty)
    {
    }

    /// <summary>Seconds a fetched config is used before the next fetch goes to the server.</summary>
    public double MinimumFetchInterval { get; set; } = 43200;
}
