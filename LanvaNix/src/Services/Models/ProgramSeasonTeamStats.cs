/*
 * Holds one team's statistics for a season and game type as deserialized by System.Text.Json,
 * extending BaseApiContract.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class ProgramSeasonTeamStats : BaseApiContract
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("season_id")]
        public string SeasonId { get; set; }

        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("game_type")]
        public string GameType { get; set; }

        /// <summary>
        /// A two-level map in which the inner values are typed object, so a payload of {"a": {"b":
        /// 3}} gives Values["a"]["b"] as a JsonElement of kind Number.
        /// </summary>
        [JsonPropertyName("values")]
        public Dictionary<string, Dictionary<string, object>> Values { get; set; }

        [JsonPropertyName("interval_values")]
        public object IntervalValues { get; set; }

        [JsonPropertyName("team_name")]
        public string TeamName { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        [JsonPropertyName("division_id")]
        public object DivisionId { get; set; }
    }
}
