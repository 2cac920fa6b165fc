/*
 * Describes a game's detail record as read from JSON: league and season ids, scoring setup, two
 * team blocks, per-team scores by interval and a nested event with times and location. Ids here
 * are ints, unlike the string ids on Event, so under default serializer options a JSON null or
 * quoted number in those slots fails the whole read. Scores reach a team only through
 * ScoreByTimeInterval.TeamId, not by nesting under Team1 or Team2. Fields typed object accept any
 * JSON shape and arrive as JsonElement values.
 */
using System.Text.Json.Serialization;
using LanvaNix.Services;

namespace LanvaNix.Services.Models;

public class GameDetailInfo : BaseApiContract
{
    [JsonPropertyName("id")]
    public int Id { get; set; }
    
    [JsonPropertyName("event_id")]
    public int EventId { get; set; }
        
    /// <summary>
    /// Held as an int rather than a bool; a JSON true or false does not convert to it under default
    /// serializer options.
    /// </summary>
    [JsonPropertyName("affects_standings")]
    public int AffectsStandings { get; set; }
        
    [JsonPropertyName("notes")]
    public string Notes { get; set; }
        
    [JsonPropertyName("status")]
    public string Status { get; set; }
        
    [JsonPropertyName("sport_id")]
    public int SportId { get; set; }
        
    [JsonPropertyName("scoring_type")]
    public string ScoringType { get; set; }
        
    /// <summary>
    /// Typed object, like the gallery ids below, so any JSON value (string, number, object) is
    /// accepted and kept as a JsonElement, while a JSON null leaves it null.
    /// </summary>
    [JsonPropertyName("embed_code")]
    public object EmbedCode { get; set; }
        
    [JsonPropertyName("comment_element_enabled")]
    public bool CommentElementEnabled { get; set; }
        
    [JsonPropertyName("half_point_scorable")]
    public bool HalfPointScorable { get; set; }
        
    [JsonPropertyName("season_id")]
    public int SeasonId { get; set; }
        
    [JsonPropertyName("subseason_id")]
    public int SubseasonId { get; set; }
        
    [JsonPropertyName("host_name")]
    public string HostName { get; set; }
        
    [JsonPropertyName("game_show_url")]
    public string GameShowUrl { get; set; }
        
    [JsonPropertyName("league_info")]
    public string LeagueInfo { get; set; }
        
    [JsonPropertyName("photo_gallery_id")]
    public object PhotoGalleryId { get; set; }
        
    [JsonPropertyName("video_gallery_id")]
    public object VideoGalleryId { get; set; }
        
    [JsonPropertyName("properties")]
    public GameDetailProperties Properties { get; set; }
        
    /// <summary>
    /// Each entry ties one list of interval scores to a single team id.
    /// </summary>
    [JsonPropertyName("score_by_time_interval")]
    public IList<ScoreByTimeInterval> ScoreByTimeInterval { get; set; }
        
    [JsonPropertyName("team_1")]
    public GameDetailTeam Team1 { get; set; }
        
    [JsonPropertyName("team_2")]
    public GameDetailTeam Team2 { get; set; }
        
    [JsonPropertyName("event")]
    public GameDetailEvent Event { get; set; }
}

/// <summary>
/// Both name and value are strings, so a score such as "3" must be parsed before any arithmetic,
/// and a non-numeric value still reads without error.
/// </summary>
public class Score
{
    [JsonPropertyName("name")]
    public string IntervalName { get; set; }
        
    [JsonPropertyName("value")]
    public string ScoreValue { get; set; }
}

public class ScoreByTimeInterval
{
    [JsonPropertyName("team_id")]
    public int TeamId { get; set; }
        
    [JsonPropertyName("scores")]
    public IList<Score> Scores { get; set; }
}

public class GameDetailEvent
{
    [JsonPropertyName("read_only")]
    public bool ReadOnly { get; set; }
        
    [JsonPropertyName("shared_event")]
    public bool SharedEvent { get; set; }
        
    [JsonPropertyName("id")]
    public int Id { get; set; }
        
    [JsonPropertyName("title")]
    public string Title { get; set; }
        
    [JsonPropertyName("description")]
    public string Description { get; set; }
        
    [JsonPropertyName("protocol")]
    public string Protocol { get; set; }
        
    [JsonPropertyName("location")]
    public string Location { get; set; }
        
    [JsonPropertyName("location_url")]
    public string LocationUrl { get; set; }
        
    [JsonPropertyName("location_details")]
    public string LocationDetails { get; set; }
        
    [JsonPropertyName("location_place_id")]
    public object LocationPlaceId { get; set; }
        
    [JsonPropertyName("full_location_url")]
    public string FullLocationUrl { get; set; }
        
    /// <summary>
    /// Non-nullable: a missing key leaves DateTime.MinValue, and a JSON null fails the read.
    /// </summary>
    [JsonPropertyName("start_date_time")]
    public DateTime StartDateTime { get; set; }
        
    [JsonPropertyName("end_date_time")]
    public DateTime EndDateTime { get; set; }
        
    [JsonPropertyName("all_day_event")]
    public bool AllDayEvent { get; set; }
        
    /// <summary>
    /// The UTC pair is read separately from the local pair above; nothing here derives one pair
    /// from the other.
    /// </summary>
    [JsonPropertyName("utc_start_date_time")]
    public DateTime UtcStartDateTime { get; set; }
        
    [JsonPropertyName("utc_end_date_time")]
    public DateTime UtcEndDateTime { get; set; }
        
    [JsonPropertyName("local_timezone")]
    public string LocalTimezone { get; set; }
        
    [JsonPropertyName("host_name")]
    public string HostName { get; set; }
        
    [JsonPropertyName("host_url")]
    public string HostUrl { get; set; }
        
    [JsonPropertyName("tbd_time")]
    public bool TbdTime { get; set; }
        
    [JsonPropertyName("status")]
    public string Status { get; set; }
        
    /// <summary>
    /// Typed object, so its shape goes unchecked, unlike the typed Team1 and Team2 on
    /// GameDetailInfo.
    /// </summary>
    [JsonPropertyName("teams")]
    public object Teams { get; set; }
}

/// <summary>
/// Interval names come as plain string lists; RegulationTimeIntervals and TimeIntervals are
/// separate lists and nothing here keeps them consistent.
/// </summary>
public class GameDetailProperties
{
    [JsonPropertyName("overtime_length")]
    public string OvertimeLength { get; set; }
        
    [JsonPropertyName("regulation_time_intervals")]
    public IList<string> RegulationTimeIntervals { get; set; }
        
    [JsonPropertyName("time_interval_name")]
    public string TimeIntervalName { get; set; }
        
    [JsonPropertyName("time_intervals")]
    public IList<string> TimeIntervals { get; set; }
}
