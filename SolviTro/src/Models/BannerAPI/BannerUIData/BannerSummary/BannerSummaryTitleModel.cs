using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary
{
    /// <summary>
    /// Model class to handle Title for Summary in the Banner data
    /// </summary>
    class BannerSummaryTitleModel
    {
        /// <summary>
        /// An integer size; a missing value reads as 0, not null.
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
