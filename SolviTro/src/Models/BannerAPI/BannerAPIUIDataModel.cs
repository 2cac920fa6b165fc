/*
 * Groups the banner's visual sections (general styling, logo, summary texts, buttons and links),
 * each deserialized into its own model from the matching JSON object.
 */
using Newtonsoft.Json;
using SolviTro.Models.BannerAPI.BannerUIData;
using SolviTro.Models.BannerAPI.BannerUIData.BannerSummary;
using SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;
using SolviTro.Models.BannerAPI.BannerUIData.BannerLinks;

namespace SolviTro.Models.BannerAPI
{
    /// <summary>
    /// Model class to handle banner UI data model 
    /// </summary>
    class BannerAPIUIDataModel
    {
        /// <summary>
        /// Any section missing from the JSON stays null, so code reading nested values must check
        /// each level first.
        /// </summary>
        [JsonProperty("general")]
        internal BannerUIDataGeneralModel General { get; set; }

        [JsonProperty("logo")]
        internal BannerUIDataLogoModel Logo { get; set; }

        [JsonProperty("summary")]
        internal BannerUIDataSummaryModel Summary { get; set; }

        [JsonProperty("buttons")]
        internal BannerUIDataButtonsModel Buttons { get; set; }

        [JsonProperty("links")]
        internal BannerUIDataLinksModel Links { get; set; }
    }
}
