/*
 * Describes one play within a game interval as received in JSON, with the acting team, the play
 * text, a scoring flag and both running scores.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

public class IntervalPlay
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("interval_number")]
    public int IntervalNumber { get; set; }

    [JsonPropertyName("team_id")]
    public int TeamId { get; set; }

    [JsonPropertyName("play_type")]
    public string PlayType { get; set; }

    [JsonPropertyName("play_string")]
    public string PlayString { get; set; }

    [JsonPropertyName("is_scoring_play")]
    public bool IsScoringPlay { get; set; }

    /// <summary>
    /// Nullable, so a JSON null score deserializes as null instead of throwing, as a plain int
    /// would.
    /// </summary>
    [JsonPropertyName("away_team_score")]
    public int? AwayTeamScore { get; set; }

    [JsonPropertyName("home_team_score")]
    public int? HomeTeamScore { get; set; }

    [JsonPropertyName("elapsed_time")]
    public string ElapsedTime { get; set; }
}
