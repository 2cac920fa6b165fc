/*
 * Banner-wide styling: light and dark background colours, where the additional description is
 * placed, and layout height. All are kept as raw strings with no parsing or range check.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData
{
    /// <summary>
    /// Model class to handle general banner UI data
    /// </summary>
    class BannerUIDataGeneralModel
    {
        [JsonProperty("backgroundColor")]
        internal string BackgroundColor { get; set; }

        [JsonProperty("backgroundColorDark")]
        internal string BackgroundColorDark { get; set; }
                
        [JsonProperty("additionalDescriptionPlacement")]
        internal string AdditionalDescriptionPlacement { get; set; }

        [JsonProperty("layoutHeight")]
        internal string LayoutHeight { get; set; }

    }
}
