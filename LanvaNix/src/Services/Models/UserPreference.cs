/*
 * Reads a preference with a nullable boolean that is null when absent, and sends an update with
 * the value as text, so the two types differ only in that value.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class UserPreference
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("value")]
        public bool? Value { get; set; }
    }

    /// <summary>
    /// The value goes as text ("true"/"false").
    /// </summary>
    public class UserPreferenceRequest
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("value")]
        public string Value { get; set; }
    }
}
