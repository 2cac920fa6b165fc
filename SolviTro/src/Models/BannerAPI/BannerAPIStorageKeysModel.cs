/*
 * Holds the storage-key section of the banner response. Each property has the same name as its
 * JSON key, so values can be written back under the names the server sent. Strings, ints, bools
 * and one dictionary are mapped as Newtonsoft finds them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SolviTro.Models.BannerAPI
{
    /// <summary>
    /// Model class to handle storage key model for Banner Api Response
    /// </summary>
    class BannerAPIStorageKeysModel
    {
        [JsonProperty("IABUSPrivacy_String")]
        internal string IABUSPrivacy_String { get; set; }

        [JsonProperty("IABTCF_AddtlConsent")]
        internal string IABTCF_AddtlConsent { get; set; }

        [JsonProperty("IABTCF_TCString")]
        internal string IABTCF_TCString { get; set; }

        /// <summary>
        /// A missing numeric key leaves 0 here, which looks the same as an explicit zero from the
        /// server.
        /// </summary>
        [JsonProperty("IABTCF_CmpSdkID")]
        internal int IABTCF_CmpSdkID { get; set; }

        [JsonProperty("IABTCF_CmpSdkVersion")]
        internal int IABTCF_CmpSdkVersion { get; set; }

        [JsonProperty("IABTCF_PolicyVersion")]
        internal int IABTCF_PolicyVersion { get; set; }

        /// <summary>
        /// Flags default to false when absent, so a missing key reads as false rather than unknown.
        /// </summary>
        [JsonProperty("IABTCF_gdprApplies")]
        internal bool IABTCF_gdprApplies { get; set; }

        [JsonProperty("IABTCF_PublisherCC")]
        internal string IABTCF_PublisherCC { get; set; }

        [JsonProperty("IABTCF_PurposeOneTreatment")]
        internal bool IABTCF_PurposeOneTreatment { get; set; }

        [JsonProperty("IABTCF_UseNonStandardTexts")]
        internal bool IABTCF_UseNonStandardTexts { get; set; }

        [JsonProperty("IABTCF_VendorConsents")]
        internal string IABTCF_VendorConsents { get; set; }

        [JsonProperty("IABTCF_VendorLegitimateInterests")]
        internal string IABTCF_VendorLegitimateInterests { get; set; }

        [JsonProperty("IABTCF_PurposeConsents")]
        internal string IABTCF_PurposeConsents { get; set; }

        [JsonProperty("IABTCF_PurposeLegitimateInterests")]
        internal string IABTCF_PurposeLegitimateInterests { get; set; }

        [JsonProperty("IABTCF_SpecialFeaturesOptIns")]
        internal string IABTCF_SpecialFeaturesOptIns { get; set; }

        /// <summary>
        /// Unlike its neighbours, this is read as a JSON object of string keys to string values
        /// rather than as one encoded string. It stays null when the key is missing.
        /// </summary>
        [JsonProperty("IABTCF_PublisherRestrictions")]
        internal Dictionary<string, string> IABTCF_PublisherRestrictions { get; set; }

        [JsonProperty("IABTCF_PublisherConsent")]
        internal string IABTCF_PublisherConsent { get; set; }

        [JsonProperty("IABTCF_PublisherLegitimateInterests")]
        internal string IABTCF_PublisherLegitimateInterests { get; set; }

        [JsonProperty("IABTCF_PublisherCustomPurposesConsents")]
        internal string IABTCF_PublisherCustomPurposesConsents { get; set; }

        [JsonProperty("IABTCF_PublisherCustomPurposesLegitimateInterests")]
        internal string IABTCF_PublisherCustomPurposesLegitimateInterests { get; set; }
    }
}
