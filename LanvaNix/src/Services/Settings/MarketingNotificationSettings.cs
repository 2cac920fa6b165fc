/*
 * JSON wrapper that holds the list of marketing notification preferences.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Settings;

public class MarketingNotificationSettings
{
    [JsonPropertyName("preferences")]
    public List<MarketingNotificationPreference> Preferences { get; set; }
}
