/*
 * JSON models for a roster, a sport, the current user's ids and paging counts, each mapping
 * snake_case names through JsonPropertyName.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Model
{
    /// <summary>
    /// A team's roster: its rostered personas.
    /// </summary>
    public class Roster
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        /// <summary>
        /// Null when "roster_personas" is absent from the JSON.
        /// </summary>
        [JsonPropertyName("roster_personas")]
        public List<RosterPersona> RosterPersonas { get; set; }
    }

    public class Sport
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("key")]
        public string Key { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }
    }

    public class CurrentUser
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("uuid")]
        public string Uuid { get; set; }
    }

    /// <summary>
    /// All four counts are plain ints, so any that the JSON omits read as 0.
    /// </summary>
    public class Pagination
    {
        [JsonPropertyName("current_page")]
        public int CurrentPage { get; set; }

        [JsonPropertyName("per_page")]
        public int PerPage { get; set; }

        [JsonPropertyName("total")]
        public int Total { get; set; }

        [JsonPropertyName("total_pages")]
        public int TotalPages { get; set; }
    }
}
