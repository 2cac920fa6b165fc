namespace SolviTro
{
    using System.IO;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Every write and remove goes to device preferences first, then is mirrored into profile.json,
    /// keyed as the original key plus a type suffix.
    /// </summary>
    public class PreferencesProxy : IPreferences
    {
        private static readonly PreferencesProxy instance = new PreferencesProxy();

        /// <summary>
        /// The setter allows the shared instance to be replaced.
        /// </summary>
        public static PreferencesProxy sharedInstance { get; set; } = instance;

        static PreferencesProxy() { }

        // uses profile.json
        public string activeProfileDirectory { get; set; }

        public bool ContainsKey(string key)
        {
            return Microsoft.Maui.Storage.Preferences.ContainsKey(key);
        }

        public string Get(string key, string defaultValue)
        {
            return Microsoft.Maui.Storage.Preferences.Get(key, defaultValue);
        }

        public int Get(string key, int defaultValue)
        {
            return Microsoft.Maui.Storage.Preferences.Get(key, defaultValue);
        }

        public bool Get(string key, bool defaultValue)
        {
            return Microsoft.Maui.Storage.Preferences.Get(key, defaultValue);
        }

        /// <summary>
        /// Only the ".string" entry is removed from the file. Entries saved with ".int" or ".bool"
        /// stay in profile.json.
        /// </summary>
        public void Remove(string key)
        {
            Microsoft.Maui.Storage.Preferences.Remove(key);
            updateProfileRecord(key, null, ".string"); // remove it from profile.json too.
        }
        /// <summary>
        /// Leaves profile.json untouched, so the key can reappear in the profile record.
        /// </summary>
        public void RemoveDeviceOnly(string key) {
            Microsoft.Maui.Storage.Preferences.Remove(key);
        }

        public void Set(string key, string value)
        {
            Microsoft.Maui.Storage.Preferences.Set(key, value);
            updateProfileRecord(key, value, ".string");
        }

        public void Set(string key, int value)
        {
            Microsoft.Maui.Storage.Preferences.Set(key, value);
            updateProfileRecord(key, value, ".int");

        }

        public void Set(string key, bool value)
        {
            Microsoft.Maui.Storage.Preferences.Set(key, value);
            updateProfileRecord(key, value, ".bool");
        }

        /// <summary>
        /// The whole file is read, a new one written beside it, and then moved over the existing file.
        /// If parsing or writing fails, the existing record is kept and the error is only logged. Device
        /// preferences were already updated by then, so the two stores can differ.
        /// </summary>
        private void updateProfileRecord(string key, object value, string type=".string")
        {
            // The send-queue timer writes from a pool thread while the app writes from its own, so
            // the read-write-move below runs one at a time.
            lock (instance)
            try
            {
                // Read record
                JObject record = new JObject();
                // Combining with a null activeProfileDirectory throws, so no mirroring happens
                // until a directory is set.
                if (File.Exists(Path.Combine(this.activeProfileDirectory, "profile.json")))
                {
                    var profile = File.ReadAllText(Path.Combine(this.activeProfileDirectory, "profile.json"));
                    if (!string.IsNullOrWhiteSpace(profile))
                    {
                        record = JObject.Parse(profile);
                    }
                }

                // The suffix keeps the same key stored under different types as separate entries,
                // for example "k.int" and "k.bool".
                string rawKey = key+type;
                // add to record
                if( value == null)
                {
                    record.Remove(rawKey);
                }else
                {
                    if (type == ".bool")
                    {
                        record[rawKey] = (bool)value;
                    } else if (type == ".int")
                    {
                        record[rawKey] = (int)value;
                    } else if (type == ".string")
                    {
                        record[rawKey] = (string)value;
                    }
                }
                string tempPath = Path.Combine(this.activeProfileDirectory, "profile.json.tmp");
                using (StreamWriter sw = new StreamWriter(tempPath))
                {
                    sw.Write(record.ToString(Newtonsoft.Json.Formatting.None));
                }
                File.Move(tempPath, Path.Combine(this.activeProfileDirectory, "profile.json"), true);
            } catch (Exception ex)
            {
                Debug.WriteLine("Error updating profile record: " + ex.ToString());
            }


        }
    }
}
