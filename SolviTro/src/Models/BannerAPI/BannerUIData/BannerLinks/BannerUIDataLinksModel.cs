using Newtonsoft.Json;
using System;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerLinks;

/// <summary>
/// Wraps the optional policy link of the banner JSON. In the link model, Url stays a string while
/// urlQRCode is deserialized into a Uri. When the JSON omits show or fontSize, the non-nullable
/// Show and FontSize come out as false and 0.
/// </summary>
public class BannerUIDataLinksModel
{
    [JsonProperty("policyLink")]
    internal BannerUIPolicyLinksModel? PolicyLink { get; set; }
}

internal class BannerUIPolicyLinksModel
{
    [JsonProperty("show")]
    internal bool Show { get; set; }

    [JsonProperty("text")]
    internal string? Text { get; set; }

    [JsonProperty("textAlign")]
    internal string? TextAlign { get; set; }

    [JsonProperty("fontSize")]
    internal int FontSize { get; set; }

    [JsonProperty("textColor")]
    internal string? TextColor { get; set; }

    [JsonProperty("textColorDark")]
    internal string? TextColorDark { get; set; }

    [JsonProperty("url")]
    internal string? Url { get; set; }

    [JsonProperty("urlQRCode")]
    internal Uri? UrlQrCode { get; set; }

    [JsonProperty("linkVoiceOverText")]
    internal string? LinkVoiceOverText{ get; set; }
}
