using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary
{
    /// <summary>
    /// Model class to handle title for DPD description for Summary in the Banner data
    /// </summary>
    class BannerSummaryDpdTitleModel
    {
        /// <summary>
        /// An absent font size gives 0, which callers should not treat as a real size.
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
