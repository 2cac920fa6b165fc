namespace SolviTro
{
    /// <summary>
    /// The SDK's own preference store: typed values for string, int and bool keys. PreferencesProxy
    /// keeps them in the device preferences and mirrors them into the active profile's profile.json.
    /// </summary>
    public interface IPreferences
    {
        bool ContainsKey(string key);
        string Get(string key, string defaultValue);
        int Get(string key, int defaultValue);
        bool Get(string key, bool defaultValue);
        void Set(string key, string value);
        void Set(string key, int value);
        void Set(string key, bool value);
        /// <summary>Removes the key from the device and from the profile record.</summary>
        void Remove(string key);
        /// <summary>Removes the key from the device only; the profile record keeps it.</summary>
        void RemoveDeviceOnly(string key);
    }
}
