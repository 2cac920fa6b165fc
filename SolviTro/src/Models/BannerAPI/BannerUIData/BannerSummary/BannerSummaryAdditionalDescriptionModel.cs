using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary
{
    /// <summary>
    /// Model class to handle Additional Description for Summary in the Banner data
    /// </summary>
    class BannerSummaryAdditionalDescriptionModel
    {
        /// <summary>
        /// An integer; a missing size deserializes as 0 rather than null.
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
