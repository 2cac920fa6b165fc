using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// A part of a season (e.g. regular season, playoffs) as the team info lists it.
    /// </summary>
    public class Subseason
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("current")]
        public bool Current { get; set; }
    }
}
