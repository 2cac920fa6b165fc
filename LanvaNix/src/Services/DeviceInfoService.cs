/*
 * Provides a per-install device identifier: a random GUID created on first read and kept in
 * preferences, so later reads return the same value.
 */
namespace LanvaNix.Services;

public class DeviceInfoService
{
    private const string DeviceIdKey = "FirebaseUniqueDeviceId";
    
    protected IPreferences Preferences { get; }

    public string DeviceId => GetDeviceId();
    
    public DeviceInfoService(IPreferences preferences)
    {
        Preferences = preferences ?? throw new ArgumentNullException(nameof(preferences));
    }

    protected string GetDeviceId()
    {
        // A missing or empty stored value causes a new GUID to be generated and saved.
        var deviceId = Preferences.Get<string>(DeviceIdKey, null);
        if (string.IsNullOrEmpty(deviceId))
        {
            deviceId = Guid.NewGuid().ToString();
            Preferences.Set(DeviceIdKey, deviceId);
        }

        return deviceId;
    }
}
