/*
 * Holds one game's team-level statistics as read from JSON: the game id plus separate home and
 * away lists of TeamGameStat entries, each carrying a stat module id, a team id and a
 * JsonDictionary of values.
 */
using LanvaNix.Library.Collections;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

public class GameStats : BaseApiContract
{
    [JsonPropertyName("game_id")]
    public int GameId { get; set; }

    [JsonPropertyName("home_team")]
    public IList<TeamGameStat> HomeTeam { get; set; }

    [JsonPropertyName("away_team")]
    public IList<TeamGameStat> AwayTeam { get; set; }
}

public class TeamGameStat : BaseApiContract
{
    [JsonPropertyName("values")]
    public JsonDictionary Values { get; set; }

    [JsonPropertyName("_id")]
    public string Id { get; set; }

    [JsonPropertyName("stat_module_id")]
    public string StatModuleId { get; set; }

    [JsonPropertyName("team_id")]
    public int TeamId { get; set; }
}
