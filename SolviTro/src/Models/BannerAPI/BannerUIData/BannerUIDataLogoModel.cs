using Newtonsoft.Json;
using System;

namespace SolviTro.Models.BannerAPI.BannerUIData
{
    /// <summary>
    /// Model class to handle banner UI data for logo
    /// </summary>
    class BannerUIDataLogoModel
    {
        /// <summary>
        /// Newtonsoft.Json converts the text to Uri, so a malformed value fails deserialization of
        /// the whole response.
        /// </summary>
        [JsonProperty("url")]
        internal Uri Url { get; set; }

        [JsonProperty("logoVoiceOverText")]
        internal string LogoVoiceOverText { get; set; }
    }
}
