/*
 * Root of the banner API response as Newtonsoft reads it: errors, app configuration, UI data,
 * storage keys and an encoded consent string, each left null when its key is absent.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI
{
    /// <summary>
    /// Model class to handle Banner Api Response
    /// </summary>
    class BannerAPIModel
    {
        [JsonProperty("errors")]
        internal BannerAPIErrorModel[] Errors { get; set; }

        [JsonProperty("appConfig")]
        internal BannerAPIAppConfigModel AppConfig { get; set; }

        [JsonProperty("bannerUIData")]
        internal BannerAPIUIDataModel BannerUiData { get; set; }

        [JsonProperty("storageKeys")]
        internal BannerAPIStorageKeysModel StorageKeys { get; set; }

        [JsonProperty("otConsentString")]
        internal string OtConsentString { get; set; }
    }
}
