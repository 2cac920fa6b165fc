/*
 * Models a standings tree read from JSON, in which each ProgramStanding node names itself and
 * lists TeamRecord rows, one per team. Child nodes are kept untyped, so walking deeper levels
 * needs each element parsed separately.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class ProgramStanding
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("standings_node_type")]
        public string StandingsNodeType { get; set; }

        [JsonPropertyName("standings_node_name")]
        public string StandingsNodeName { get; set; }

        [JsonPropertyName("standings_node_name_i18n")]
        public object StandingsNodeNameI18n { get; set; }

        [JsonPropertyName("standings_node_id")]
        public string StandingsNodeId { get; set; }

        [JsonPropertyName("ancestor_division_names")]
        public object AncestorDivisionNames { get; set; }

        /// <summary>
        /// This key is camelCase, unlike the snake_case keys beside it, and default
        /// System.Text.Json matching is case-sensitive, so the string must match exactly.
        /// </summary>
        [JsonPropertyName("teamRecords")]
        public IList<TeamRecord> TeamRecords { get; set; }

        /// <summary>
        /// Elements arrive as JsonElement values, not as ProgramStanding objects.
        /// </summary>
        [JsonPropertyName("childNodes")]
        public IList<object> ChildNodes { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        [JsonPropertyName("flight_id")]
        public string FlightId { get; set; }
    }

    public class TeamRecord
    {
        /// <summary>
        /// The JSON key is values while the property is named Data, and each entry's value is a
        /// JsonElement.
        /// </summary>
        [JsonPropertyName("values")]
        public Dictionary<string, object> Data { get; set; }

        [JsonPropertyName("team_short_name")]
        public string TeamShortName { get; set; }

        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        [JsonPropertyName("tiebreak_required")]
        public bool? TiebreakRequired { get; set; }

        [JsonPropertyName("team_name")]
        public string TeamName { get; set; }
    }
}
