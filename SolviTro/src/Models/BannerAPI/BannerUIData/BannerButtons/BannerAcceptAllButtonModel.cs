/*
 * Holds the accept-all button settings read from the banner JSON. Newtonsoft maps each internal
 * property through its JsonProperty name, since the attribute opts non-public members in. The
 * light and dark color pairs are chosen later by mode, and the non-nullable FontSize and
 * ShowAsLink default to 0 and false when absent.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

internal class BannerAcceptAllButtonModel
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
