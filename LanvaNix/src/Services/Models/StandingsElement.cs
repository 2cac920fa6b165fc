using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// One column a sport's standings can show: its key in a team record and the abbreviation
    /// shown as the column's caption.
    /// </summary>
    public class StandingsElement
    {
        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }
    }
}
