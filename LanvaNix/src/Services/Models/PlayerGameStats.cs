/*
 * Models a per-player game statistics payload. PlayerGameStats carries a stat module id and a list
 * of Result rows. Each Result holds a map of stat values, the player, game and team ids, an
 * embedded Game with its Properties, the OpponentTeam and an optional PlayerGameStatsEvent. Fields
 * typed as object are filled by System.Text.Json with a raw JsonElement, or left null for a JSON
 * null. Non-nullable value types such as int, bool and DateTime throw on a JSON null, so only
 * fields declared nullable accept one.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    public class PlayerGameStats
    {
        [JsonPropertyName("stat_module_id")]
        public string StatModuleId { get; set; }

        [JsonPropertyName("results")]
        public IList<Result> Results { get; set; }
    }

    /// <summary>
    /// Game-format details nested in Game.Properties: the overtime length, the interval labels and
    /// the interval name, all kept as text with no parsing.
    /// </summary>
    public class Properties
    {
        [JsonPropertyName("overtime_length")]
        public string OvertimeLength { get; set; }

        [JsonPropertyName("regulation_time_intervals")]
        public IList<string> RegulationTimeIntervals { get; set; }

        [JsonPropertyName("time_interval_name")]
        public string TimeIntervalName { get; set; }
    }

    /// <summary>
    /// A game record embedded in each Result, carrying both team ids, its status and its scoring
    /// settings; only the second team has a name field here.
    /// </summary>
    public class Game : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("team_1_id")]
        public int Team1Id { get; set; }

        [JsonPropertyName("team_1_is_home")]
        public bool Team1IsHome { get; set; }

        [JsonPropertyName("team_2_id")]
        public int Team2Id { get; set; }

        [JsonPropertyName("team_2_name")]
        public string Team2Name { get; set; }

        [JsonPropertyName("subseason_id")]
        public int SubseasonId { get; set; }

        [JsonPropertyName("event_id")]
        public int EventId { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Declared int here, while OpponentTeam.AffectsStandings is bool for the same JSON key.
        /// Each class therefore accepts only the token type it declares, unless the serializer
        /// options add a converter.
        /// </summary>
        [JsonPropertyName("affects_standings")]
        public int AffectsStandings { get; set; }

        [JsonPropertyName("referee_signoff")]
        public string RefereeSignoff { get; set; }

        [JsonPropertyName("notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Nullable, so a JSON null reads as null instead of failing the whole payload.
        /// </summary>
        [JsonPropertyName("submitted_on")]
        public DateTime? SubmittedOn { get; set; }

        [JsonPropertyName("properties")]
        public Properties Properties { get; set; }

        [JsonPropertyName("enable_live_webcast")]
        public bool EnableLiveWebcast { get; set; }

        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("sport_id")]
        public int SportId { get; set; }

        /// <summary>
        /// GameId, QuickScoreId and the other object-typed fields keep whatever JSON token arrives,
        /// whether number, string or null, without conversion.
        /// </summary>
        [JsonPropertyName("game_id")]
        public object GameId { get; set; }

        [JsonPropertyName("embed_code")]
        public string EmbedCode { get; set; }

        [JsonPropertyName("quick_score_id")]
        public object QuickScoreId { get; set; }

        [JsonPropertyName("extra_game_details_id")]
        public int ExtraGameDetailsId { get; set; }

        [JsonPropertyName("scoring_type")]
        public string ScoringType { get; set; }

        /// <summary>
        /// These three flags are bool?, so a JSON null is kept as a third state distinct from
        /// false.
        /// </summary>
        [JsonPropertyName("live_scoring_locked")]
        public bool? LiveScoringLocked { get; set; }

        [JsonPropertyName("division_override")]
        public bool? DivisionOverride { get; set; }

        [JsonPropertyName("field_of_play_enabled")]
        public bool? FieldOfPlayEnabled { get; set; }

        [JsonPropertyName("game_stats_updated_at")]
        public object GameStatsUpdatedAt { get; set; }

        [JsonPropertyName("team_1_division_id")]
        public object Team1DivisionId { get; set; }

        [JsonPropertyName("team_2_division_id")]
        public object Team2DivisionId { get; set; }
    }

    /// <summary>
    /// The opposing team for a Result, with display fields such as abbreviation, colours and button
    /// title. Id and TeamId are plain ints, so a JSON null in either fails the read.
    /// </summary>
    public class OpponentTeam : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("team_id")]
        public int TeamId { get; set; }

        [JsonPropertyName("affects_standings")]
        public bool AffectsStandings { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("roster_id")]
        public int RosterId { get; set; }

        [JsonPropertyName("opponent")]
        public object Opponent { get; set; }

        [JsonPropertyName("parent_team_instance_id")]
        public object ParentTeamInstanceId { get; set; }

        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("abbrev")]
        public string Abbrev { get; set; }

        [JsonPropertyName("primary_color")]
        public string PrimaryColor { get; set; }

        [JsonPropertyName("secondary_color")]
        public string SecondaryColor { get; set; }

        [JsonPropertyName("button_title")]
        public string ButtonTitle { get; set; }

        [JsonPropertyName("gender")]
        public string Gender { get; set; }

        [JsonPropertyName("management_team_id")]
        public object ManagementTeamId { get; set; }

        [JsonPropertyName("logo_image_key")]
        public object LogoImageKey { get; set; }

        [JsonPropertyName("team_service_id")]
        public string TeamServiceId { get; set; }
    }

    /// <summary>
    /// One stat row for one player in one game. The ids here are doubles while Game.Id is an int,
    /// so matching a row to its game compares a double with an int, e.g. GameId 1234.0 against Id
    /// 1234.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Each key maps to a stat value that may itself be null. Reading a key the payload lacked
        /// through the indexer throws KeyNotFoundException, so optional stats need TryGetValue.
        /// </summary>
        [JsonPropertyName("values")]
        public Dictionary<string, double?> Values { get; set; }

        [JsonPropertyName("stat_module_id")]
        public string StatModuleId { get; set; }

        [JsonPropertyName("_id")]
        public string Id { get; set; }

        /// <summary>
        /// Declared double, so a whole number such as 57 reads as 57.0 and a fractional value is
        /// accepted too; casting back to int truncates.
        /// </summary>
        [JsonPropertyName("player_id")]
        public double PlayerId { get; set; }

        [JsonPropertyName("game_id")]
        public double GameId { get; set; }

        [JsonPropertyName("team_id")]
        public double TeamId { get; set; }

        [JsonPropertyName("game")]
        public Game Game { get; set; }

        [JsonPropertyName("opponent_team")]
        public OpponentTeam OpponentTeam { get; set; }

        /// <summary>
        /// The nullable annotation allows the event to be missing or null, in which case Event
        /// stays null.
        /// </summary>
        [JsonPropertyName("event")]
        public PlayerGameStatsEvent? Event { get; set; }
    }

    /// <summary>
    /// The calendar event attached to a Result. It carries local start and end times alongside
    /// separate UTC ones, names the zone as text in LocalTimezone, and splits its recurrence
    /// settings into one bool per weekday.
    /// </summary>
    public class PlayerGameStatsEvent
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonPropertyName("location")]
        public string Location { get; set; }

        [JsonPropertyName("location_url")]
        public string? LocationUrl { get; set; }

        /// <summary>
        /// The four local DateTime fields and the two UTC ones are non-nullable, so a JSON null in
        /// any of them fails the whole read. Their string form must also be one that
        /// System.Text.Json accepts as a date.
        /// </summary>
        [JsonPropertyName("start_date_time")]
        public DateTime StartDateTime { get; set; }

        [JsonPropertyName("end_date_time")]
        public DateTime EndDateTime { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime UpdatedOn { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime CreatedOn { get; set; }

        [JsonPropertyName("imported_event_flag")]
        public bool ImportedEventFlag { get; set; }

        [JsonPropertyName("all_day_event")]
        public bool AllDayEvent { get; set; }

        [JsonPropertyName("event_type")]
        public object EventType { get; set; }

        [JsonPropertyName("recur_interval")]
        public string RecurInterval { get; set; }

        [JsonPropertyName("recur_interval_value")]
        public object RecurIntervalValue { get; set; }

        [JsonPropertyName("recur_week_sunday")]
        public bool RecurWeekSunday { get; set; }

        [JsonPropertyName("recur_week_monday")]
        public bool RecurWeekMonday { get; set; }

        [JsonPropertyName("recur_week_tuesday")]
        public bool RecurWeekTuesday { get; set; }

        [JsonPropertyName("recur_week_wednesday")]
        public bool RecurWeekWednesday { get; set; }

        [JsonPropertyName("recur_week_thursday")]
        public bool RecurWeekThursday { get; set; }

        [JsonPropertyName("recur_week_friday")]
        public bool RecurWeekFriday { get; set; }

        [JsonPropertyName("recur_week_saturday")]
        public bool RecurWeekSaturday { get; set; }

        [JsonPropertyName("recur_month_repeat_by")]
        public object RecurMonthRepeatBy { get; set; }

        [JsonPropertyName("recur_end_date")]
        public object RecurEndDate { get; set; }

        [JsonPropertyName("action")]
        public string Action { get; set; }

        [JsonPropertyName("protocol")]
        public string Protocol { get; set; }

        [JsonPropertyName("background_schedule_import_id")]
        public object BackgroundScheduleImportId { get; set; }

        [JsonPropertyName("event_import_id")]
        public object EventImportId { get; set; }

        [JsonPropertyName("content_node_id")]
        public object ContentNodeId { get; set; }

        [JsonPropertyName("ical_feed_id")]
        public object IcalFeedId { get; set; }

        [JsonPropertyName("ical_uid")]
        public object IcalUid { get; set; }

        [JsonPropertyName("layout_template")]
        public string LayoutTemplate { get; set; }

        [JsonPropertyName("utc_start_date_time")]
        public DateTime UtcStartDateTime { get; set; }

        [JsonPropertyName("utc_end_date_time")]
        public DateTime UtcEndDateTime { get; set; }

        [JsonPropertyName("local_timezone")]
        public string LocalTimezone { get; set; }

        [JsonPropertyName("tbd_time")]
        public bool TbdTime { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// The ? on string only informs nullable analysis; at run time a JSON null is stored as
        /// null for plain string fields too.
        /// </summary>
        [JsonPropertyName("location_details")]
        public string? LocationDetails { get; set; }

        [JsonPropertyName("location_place_id")]
        public object? LocationPlaceId { get; set; }

        [JsonPropertyName("calendar_id")]
        public string CalendarId { get; set; }
    }
}
