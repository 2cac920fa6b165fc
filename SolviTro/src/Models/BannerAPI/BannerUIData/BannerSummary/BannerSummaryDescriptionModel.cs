using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary
{
    /// <summary>
    /// Model class to handle Description for Summary in the Banner data
    /// </summary>
    class BannerSummaryDescriptionModel
    {
        /// <summary>
        /// A missing or null text leaves Text null, so callers must handle that.
        /// </summary>
        [JsonProperty("fontSize")]
        internal int FontSize { get; set; }

        [JsonProperty("text")]
        internal string Text { get; set; }

        [JsonProperty("textAlign")]
        internal string TextAlign { get; set; }

        [JsonProperty("textColor")]
        internal string TextColor { get; set; }

        [JsonProperty("textColorDark")]
        internal string TextColorDark { get; set; }
    }
}
