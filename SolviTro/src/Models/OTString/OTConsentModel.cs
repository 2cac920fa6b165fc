/*
 * Consent snapshot filled by GetOTConsentModel and serialized by GetEncodedOTString; the JSON
 * names below become the keys of the encoded string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SolviTro.Models.OTString
{
    class OTConsentModel
    {
        /// <summary>
        /// GetOTConsentModel does not set this, so strings built from that method carry 0 here.
        /// </summary>
        [JsonProperty("shouldShowBanner")]
        internal int ShouldShowBanner { get; set; }
        [JsonProperty("generalVendorConsents")]
        internal Dictionary<string, int> GeneralVendorConsents { get; set; }
        [JsonProperty("groupConsents")]
        internal Dictionary<string, int> GroupConsents { get; set; }
        [JsonProperty("sdkConsents")]
        internal Dictionary<string, int> SdkConsents { get; set; }
        [JsonProperty("lastLaunchDate")]
        internal string LastLaunchDate { get; set; }
        [JsonProperty("dsId")]
        internal string DsId { get; set; }
        [JsonProperty("lastConsentDate")]
        internal string LastConsentDate { get; set; }
    }
}
