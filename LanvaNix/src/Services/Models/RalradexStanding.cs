/*
 * Holds one team's row in a standings table as read from JSON: team identity and display fields, a
 * Data map of column values, an Order list and a container name.
 */
using LanvaNix.Services.Model;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

public class RalradexStanding : BaseApiContract
{
    [JsonPropertyName("team_instance_name")]
    public string TeamInstanceName { get; set; }

    [JsonPropertyName("team_id")]
    public int TeamId { get; set; }

    [JsonPropertyName("primary_color")]
    public string PrimaryColor { get; set; }

    [JsonPropertyName("abbrev")]
    public string Abbrev { get; set; }

    [JsonPropertyName("sport_id")]
    public int SportId { get; set; }

    [JsonPropertyName("team_instance_thumbnails")]
    public ImageUrls TeamInstanceThumbnails { get; set; }

    /// <summary>
    /// Values are typed object, so each arrives as a JsonElement that must be read according to its
    /// value kind.
    /// </summary>
    [JsonPropertyName("data")]
    public Dictionary<string, object> Data { get; set; }

    [JsonPropertyName("order")]
    public IList<string> Order { get; set; }

    [JsonPropertyName("container_name")]
    public string ContainerName { get; set; }
}
