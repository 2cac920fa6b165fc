using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

/// <summary>
/// Holds the reject-all button settings from the banner JSON, mapped by JsonProperty names. There
/// are light and dark pairs for the background and text colors, and FontSize defaults to 0 when
/// absent.
/// </summary>
internal class BannerRejectAllButtonModel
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
}
