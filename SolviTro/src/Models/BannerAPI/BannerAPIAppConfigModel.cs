using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI
{
    /// <summary>
    /// Model class to handle App Config model for Banner Api Response
    /// </summary>
    class BannerAPIAppConfigModel
    {
        /// <summary>
        /// Missing fields keep their defaults, false and 0, so a missing value cannot be told apart
        /// from an explicit false or zero.
        /// </summary>
        [JsonProperty("showBanner")]
        internal bool ShowBanner { get; set; }

        [JsonProperty("bannerReason")]
        internal string BannerReason { get; set; }

        [JsonProperty("bannerReasonCode")]
        internal int BannerReasonCode { get; set; }

        [JsonProperty("templateType")]
        internal string TemplateType { get; set; }
    }
}
