using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI
{
    /// <summary>
    /// Model class to handle error model for Banner Api Response
    /// </summary>
    class BannerAPIErrorModel
    {
        /// <summary>
        /// Code is a string here, while bannerReasonCode in the app config is an integer.
        /// </summary>
        [JsonProperty("code")]
        internal string Code { get; set; }

        [JsonProperty("message")]
        internal string Message { get; set; }
    }
}
