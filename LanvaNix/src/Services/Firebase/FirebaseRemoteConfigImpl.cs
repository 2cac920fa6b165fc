/*
 * Implements IFirebaseRemoteConfig over the shared Remote Config instance of the iOS SDK.
 * FetchAndRefreshConfigs sets a minimum fetch interval, then fetches and activates values and
 * calls StartListeningForUpdates on success. Defaults from SetDefaultsAsync cover keys the fetch
 * does not supply. The getters read the active value for a key.
 */
using Foundation;
using LanvaNix;
using LanvaNix.ExtensionMethods;
using LanvaNix.Platforms.iOS.Extensions;

namespace LanvaNix.Services.Firebase;

public class FirebaseRemoteConfigImpl : IFirebaseRemoteConfig
{
    public event EventHandler<RemoteConfigUpdatedEventArgs>? RemoteConfigUpdated;

    /// <summary>
    /// Read on every access, so each call goes to the SDK's shared singleton.
    /// </summary>
    private global::Firebase.RemoteConfig.RemoteConfig  RemoteConfig => global::Firebase.RemoteConfig.RemoteConfig.SharedInstance;

    public async Task<bool> FetchAndRefreshConfigs()
    {
        RemoteConfig.ConfigSettings = new global::Firebase.RemoteConfig.RemoteConfigSettings
        {
            // The SDK takes this in seconds, so fetches within 20 minutes of the last one are
            // served from its cache.
            MinimumFetchInterval = 1200
        };

        // Any status other than Error counts as success, including activation of values fetched
        // earlier.
        var isSuccess = await RemoteConfig.FetchAndActivateAsync() != global::Firebase.RemoteConfig.RemoteConfigFetchAndActivateStatus.Error;

        if (isSuccess)
        {
            StartListeningForUpdates();
        }

        return isSuccess;
    }

    public Task SetDefaultsAsync(Dictionary<string, object> defaults)
    {
        var nativeValues = defaults.ToNative() as NSDictionary;

        // If the defaults do not convert to an NSDictionary, they are skipped without error.
        if (nativeValues is not null)
        {
            RemoteConfig.SetDefaults(nativeValues);
        }
        
        return Task.CompletedTask;
    }

    public void StartListeningForUpdates()
    {

    }

    public void StopListeningForUpdates()
    {

    }

    public bool GetBoolValue(string key) => RemoteConfig.GetConfigValue(key).BoolValue;
    /// <summary>
    /// A key with no numeric value reads as 0, here and in GetDoubleValue.
    /// </summary>
    public int GetIntValue(string key) => RemoteConfig.GetConfigValue(key).NumberValue?.Int32Value ?? 0;
    public double GetDoubleValue(string key) => RemoteConfig.GetConfigValue(key).NumberValue?.DoubleValue ?? 0;
    public string GetStringValue(string key) => RemoteConfig.GetConfigValue(key).StringValue;
}
