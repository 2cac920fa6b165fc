using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

/// <summary>
/// Holds the vendor list entry's text and its light and dark text colors only.
/// </summary>
internal class BannerVendorListButtonModel
{
    [JsonProperty("text")]
    internal string? Text { get; set; }

    [JsonProperty("textColor")]
    internal string? TextColor { get; set; }

    [JsonProperty("textColorDark")]
    internal string? TextColorDark { get; set; }
}
