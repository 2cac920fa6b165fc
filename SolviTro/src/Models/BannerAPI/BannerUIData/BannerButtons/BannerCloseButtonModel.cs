/*
 * Holds the close button settings from the banner JSON, mapped by JsonProperty names onto internal
 * properties. Besides the light and dark color and text-color pairs, it carries ShowText and
 * ShowAsLink flags, which default to false when absent. It also carries a voice-over text and an
 * interaction type; a missing fontSize deserializes as 0.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

internal class BannerCloseButtonModel
{
    [JsonProperty("color")]
    internal string? Color { get; set; }

    [JsonProperty("colorDark")]
    internal string? ColorDark { get; set; }

    [JsonProperty("showAsLink")]
    internal bool ShowAsLink { get; set; }

    [JsonProperty("borderRadius")]
    internal string? BorderRadius { get; set; }

    [JsonProperty("fontSize")]
    internal int FontSize { get; set; }

    [JsonProperty("showText")]
    internal bool ShowText { get; set; }

    [JsonProperty("text")]
    internal string? Text { get; set; }

    [JsonProperty("textColor")]
    internal string? TextColor { get; set; }

    [JsonProperty("textColorDark")]
    internal string? TextColorDark { get; set; }

    [JsonProperty("closeBtnVoiceOverText")]
    internal string? CloseBtnVoiceOverText { get; set; }

    [JsonProperty("interactionType")]
    internal string? InteractionType { get; set; }
}
