/*
 * Holds the show-preferences button settings from the banner JSON, mapped by JsonProperty names.
 * It has light and dark color pairs and a ShowAsLink flag. The non-nullable FontSize and
 * ShowAsLink take 0 and false when the JSON omits them.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

internal class BannerShowPreferencesButtonModel
{
    [JsonProperty("borderRadius")]
    internal string? BorderRadius { get; set; }

    [JsonProperty("color")]
    internal string? Color { get; set; }

    [JsonProperty("colorDark")]
    internal string? ColorDark { get; set; }

    [JsonProperty("fontSize")]
    internal int FontSize { get; set; }

    [JsonProperty("text")]
    internal string? Text { get; set; }

    [JsonProperty("textColor")]
    internal string? TextColor { get; set; }

    [JsonProperty("textColorDark")]
    internal string? TextColorDark { get; set; }

    [JsonProperty("interactionType")]
    internal string? InteractionType { get; set; }

    [JsonProperty("showAsLink")]
    internal bool ShowAsLink { get; set; }
}
