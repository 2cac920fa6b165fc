/*
 * JSON shape of one marketing notification switch: its display text, the custom attribute key it
 * is stored under and its current value.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Settings;

public class MarketingNotificationPreference
{
    [JsonPropertyName("title")]
    public string Title { get; set; }
    
    [JsonPropertyName("subtitle")]
    public string Subtitle { get; set; }
    
    [JsonPropertyName("quanenoCustomAtt")]
    public string QuanenoCustomAtt { get; set; }
    
    [JsonPropertyName("defaultValue")]
    public bool DefaultValue { get; set; }
}
