using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerSummary;

/// <summary>
/// Groups the banner's text blocks: title, description, the dpd title and description, and an
/// additional description. DpdDescription reuses the description model type, so it has the same
/// fields.
/// </summary>
internal class BannerUIDataSummaryModel
{
    [JsonProperty("title")]
    internal BannerSummaryTitleModel? Title { get; set; }

    [JsonProperty("description")]
    internal BannerSummaryDescriptionModel? Description { get; set; }

    [JsonProperty("dpdTitle")]
    internal BannerSummaryDpdTitleModel? DpdTitle { get; set; }

    [JsonProperty("dpdDescription")]
    internal BannerSummaryDescriptionModel? DpdDescription { get; set; }

    [JsonProperty("additionalDescription")]
    internal BannerSummaryAdditionalDescriptionModel? AdditionalDescription { get; set; }
}
