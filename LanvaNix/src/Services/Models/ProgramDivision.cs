/*
 * Describes a program division and its nested standings and microsite settings as they map to
 * snake_case JSON through System.Text.Json. ProgramDivision holds a StandingsPreferences and a
 * MicrositeSettings. StandingsPreferences in turn holds a ConfigValues and a list of
 * SecondaryCriteria, and MicrositeSettings holds a PoolStandings. The types carry no logic and
 * share no state. Each property maps to exactly one JSON key through JsonPropertyName, so renaming
 * a property leaves the wire format alone, but editing an attribute string changes it. Properties
 * typed object receive a JsonElement when deserialized, so callers must check its ValueKind before
 * reading a value.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class ProgramDivision
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        /// <summary>
        /// This and the other object-typed fields keep whatever JSON shape arrives as a
        /// JsonElement, while a JSON null leaves the property null.
        /// </summary>
        [JsonPropertyName("abbrev")]
        public object Abbrev { get; set; }

        [JsonPropertyName("min_teams")]
        public object MinTeams { get; set; }

        /// <summary>
        /// Nullable, so a missing key or JSON null reads as null, while a non-integer number such
        /// as 8.5 makes deserialization throw.
        /// </summary>
        [JsonPropertyName("max_teams")]
        public int? MaxTeams { get; set; }

        [JsonPropertyName("num_teams")]
        public int? NumTeams { get; set; }

        [JsonPropertyName("min_dob")]
        public object MinDob { get; set; }

        [JsonPropertyName("max_dob")]
        public object MaxDob { get; set; }

        [JsonPropertyName("cutoff_date")]
        public object CutoffDate { get; set; }

        [JsonPropertyName("ages_supported")]
        public object AgesSupported { get; set; }

        [JsonPropertyName("gender")]
        public object Gender { get; set; }

        [JsonPropertyName("template")]
        public object Template { get; set; }

        [JsonPropertyName("description")]
        public object Description { get; set; }

        [JsonPropertyName("free_stage")]
        public object FreeStage { get; set; }

        /// <summary>
        /// Has three states: true, false, or null when the key is absent or null.
        /// </summary>
        [JsonPropertyName("schedule_locked")]
        public bool? ScheduleLocked { get; set; }

        [JsonPropertyName("require_player_approval")]
        public object RequirePlayerApproval { get; set; }

        [JsonPropertyName("require_staff_approval")]
        public object RequireStaffApproval { get; set; }

        [JsonPropertyName("max_roster_size")]
        public object MaxRosterSize { get; set; }

        [JsonPropertyName("max_staff_roster_size")]
        public object MaxStaffRosterSize { get; set; }

        [JsonPropertyName("max_player_team_count")]
        public object MaxPlayerTeamCount { get; set; }

        [JsonPropertyName("min_roster_size")]
        public object MinRosterSize { get; set; }

        [JsonPropertyName("min_staff_roster_size")]
        public object MinStaffRosterSize { get; set; }

        [JsonPropertyName("require_head_coach")]
        public object RequireHeadCoach { get; set; }

        [JsonPropertyName("require_team_fee_paid")]
        public object RequireTeamFeePaid { get; set; }

        /// <summary>
        /// The element type is object, so each non-null id arrives as a JsonElement whether the
        /// payload sends numbers or strings.
        /// </summary>
        [JsonPropertyName("staff_eligibility_rule_set_ids")]
        public IList<object> StaffEligibilityRuleSetIds { get; set; }

        [JsonPropertyName("player_eligibility_rule_set_ids")]
        public IList<object> PlayerEligibilityRuleSetIds { get; set; }

        [JsonPropertyName("warning_rule_definition_ids")]
        public IList<object> WarningRuleDefinitionIds { get; set; }

        [JsonPropertyName("violation_rule_definition_ids")]
        public IList<object> ViolationRuleDefinitionIds { get; set; }

        /// <summary>
        /// Null when the key is missing or null, since no instance is created by default.
        /// </summary>
        [JsonPropertyName("standings_preferences")]
        public StandingsPreferences StandingsPreferences { get; set; }

        [JsonPropertyName("microsite_settings")]
        public MicrositeSettings MicrositeSettings { get; set; }

        [JsonPropertyName("extended_attributes")]
        public IList<object> ExtendedAttributes { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        [JsonPropertyName("competitive")]
        public bool? Competitive { get; set; }
    }

    public class ConfigValues
    {
        /// <summary>
        /// Stored as double so fractional values such as 0.5 read without loss, and null when
        /// absent.
        /// </summary>
        [JsonPropertyName("pts_win")]
        public double? PtsWin { get; set; }

        [JsonPropertyName("pts_tie")]
        public double? PtsTie { get; set; }
    }

    public class StandingsPreferences
    {
        /// <summary>
        /// Unlike most fields here, this is not nullable: a JSON null for id makes deserialization
        /// throw, and a missing key leaves 0.
        /// </summary>
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("customize_display_fields")]
        public bool? CustomizeDisplayFields { get; set; }

        [JsonPropertyName("display_fields")]
        public IList<string> DisplayFields { get; set; }

        /// <summary>
        /// Read as a list of strings in payload order, and this type applies no ordering of its
        /// own.
        /// </summary>
        [JsonPropertyName("order_by")]
        public IList<string> OrderBy { get; set; }

        [JsonPropertyName("game_type")]
        public string GameType { get; set; }

        [JsonPropertyName("repeat")]
        public bool? Repeat { get; set; }

        [JsonPropertyName("config_values")]
        public ConfigValues ConfigValues { get; set; }

        [JsonPropertyName("secondary_criteria")]
        public IList<SecondaryCriteria> SecondaryCriteria { get; set; }

        [JsonPropertyName("sport_id")]
        public int? SportId { get; set; }

        [JsonPropertyName("enabled")]
        public bool? Enabled { get; set; }

        [JsonPropertyName("inherit")]
        public bool? Inherit { get; set; }
    }

    public class PoolStandings
    {
        [JsonPropertyName("by_pool")]
        public bool? ByPool { get; set; }

        [JsonPropertyName("overall")]
        public bool? Overall { get; set; }
    }

    public class MicrositeSettings
    {
        /// <summary>
        /// These flags are plain bools, so a missing key reads as false and a JSON null throws,
        /// which means the payload must send real booleans.
        /// </summary>
        [JsonPropertyName("standings")]
        public bool Standings { get; set; }

        [JsonPropertyName("pool_standings")]
        public PoolStandings PoolStandings { get; set; }

        [JsonPropertyName("brackets")]
        public bool Brackets { get; set; }

        [JsonPropertyName("scores")]
        public bool Scores { get; set; }

        [JsonPropertyName("seed_ranks")]
        public bool SeedRanks { get; set; }
    }
}
