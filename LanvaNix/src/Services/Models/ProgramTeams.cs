/*
 * Maps a team's entry in a program, plus a recurrence description, from snake_case JSON through
 * System.Text.Json. ProgramTeam links a team to its season, flight, roster and program through
 * string ids, and it uses ExtendedAttribute and Logo from the LanvaNix.Services.Model namespace.
 * RecurInfo describes a repeating time span by start, end, frequency, interval, day and duration.
 * Both are plain data holders with no logic or shared state, and many of their fields are typed
 * object, so they surface as JsonElement values.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Services.Model;

namespace LanvaNix.Services.Models
{
    public class ProgramTeam
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("team_id")]
        public string TeamId { get; set; }

        /// <summary>
        /// OrgId and SportId are integers while Id and TeamId are strings, so the id keys use
        /// different JSON types.
        /// </summary>
        [JsonPropertyName("org_id")]
        public int? OrgId { get; set; }

        [JsonPropertyName("sport_id")]
        public int? SportId { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        [JsonPropertyName("roster_id")]
        public string RosterId { get; set; }

        [JsonPropertyName("season_id")]
        public string SeasonId { get; set; }

        [JsonPropertyName("season_name")]
        public string SeasonName { get; set; }

        [JsonPropertyName("import_id")]
        public object ImportId { get; set; }

        [JsonPropertyName("registered_on")]
        public object RegisteredOn { get; set; }

        [JsonPropertyName("registration_status")]
        public object RegistrationStatus { get; set; }

        [JsonPropertyName("gender")]
        public object Gender { get; set; }

        [JsonPropertyName("home_club")]
        public object HomeClub { get; set; }

        [JsonPropertyName("home_city")]
        public object HomeCity { get; set; }

        [JsonPropertyName("home_state")]
        public object HomeState { get; set; }

        [JsonPropertyName("home_country")]
        public object HomeCountry { get; set; }

        [JsonPropertyName("num_players")]
        public int? NumPlayers { get; set; }

        [JsonPropertyName("platform_team_id")]
        public object PlatformTeamId { get; set; }

        /// <summary>
        /// A non-nullable bool, so a missing key reads as false and a JSON null makes
        /// deserialization throw.
        /// </summary>
        [JsonPropertyName("has_completed_games")]
        public bool HasCompletedGames { get; set; }

        [JsonPropertyName("has_advanced")]
        public bool HasAdvanced { get; set; }

        [JsonPropertyName("import_job_type")]
        public object ImportJobType { get; set; }

        [JsonPropertyName("import_job_id")]
        public object ImportJobId { get; set; }

        [JsonPropertyName("team_service_id")]
        public string TeamServiceId { get; set; }

        [JsonPropertyName("tournament_id")]
        public object TournamentId { get; set; }

        [JsonPropertyName("flight_id")]
        public string FlightId { get; set; }

        [JsonPropertyName("flight_name")]
        public string FlightName { get; set; }

        [JsonPropertyName("league_id")]
        public object LeagueId { get; set; }

        [JsonPropertyName("division_instance_id")]
        public object DivisionInstanceId { get; set; }

        [JsonPropertyName("display_status")]
        public string DisplayStatus { get; set; }

        /// <summary>
        /// A typed list, unlike the object list used for the same key on ProgramDivision.
        /// </summary>
        [JsonPropertyName("extended_attributes")]
        public IList<ExtendedAttribute> ExtendedAttributes { get; set; }

        [JsonPropertyName("program_association_status")]
        public object ProgramAssociationStatus { get; set; }

        [JsonPropertyName("program_id")]
        public string ProgramId { get; set; }

        [JsonPropertyName("logo")]
        public Logo Logo { get; set; }
    }

    public class RecurInfo
    {
        /// <summary>
        /// A non-nullable DateTime, so a missing key leaves DateTime.MinValue, and System.Text.Json
        /// expects an ISO 8601 string, throwing on null or any other format.
        /// </summary>
        [JsonPropertyName("start_date_time")]
        public DateTime StartDateTime { get; set; }

        [JsonPropertyName("end_date_time")]
        public DateTime EndDateTime { get; set; }

        [JsonPropertyName("frequency")]
        public string Frequency { get; set; }

        /// <summary>
        /// A non-nullable int, so a missing key reads as 0.
        /// </summary>
        [JsonPropertyName("interval")]
        public int Interval { get; set; }

        [JsonPropertyName("day")]
        public Day Day { get; set; }

        /// <summary>
        /// Nullable, unlike Interval, so an absent value is kept as null.
        /// </summary>
        [JsonPropertyName("day_step")]
        public int? DayStep { get; set; }

        /// <summary>
        /// Typed object, so a number or a string arrives as a JsonElement.
        /// </summary>
        [JsonPropertyName("month_day")]
        public object MonthDay { get; set; }

        /// <summary>
        /// Like Interval, a missing key gives 0 rather than null.
        /// </summary>
        [JsonPropertyName("duration_min")]
        public int DurationMin { get; set; }
    }
}
