using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary
{
    /// <summary>
    /// Model class to handle DPD description for Summary in the Banner data
    /// </summary>
    class BannerSummaryDpdDescriptionModel
    {
        /// <summary>
        /// FontSize is an integer, so a missing size becomes 0.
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
