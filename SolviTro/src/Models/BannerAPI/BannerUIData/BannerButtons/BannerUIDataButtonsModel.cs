/*
 * Groups the five optional banner buttons. A button missing from the JSON stays null here, and the
 * banner data builder turns that null into a false show flag and null values for that button.
 */
using Newtonsoft.Json;

namespace SolviTro.Models.BannerAPI.BannerUIData.BannerButtons;

internal class BannerUIDataButtonsModel
{
    [JsonProperty("closeButton")]
    internal BannerCloseButtonModel? CloseButton { get; set; }

    [JsonProperty("acceptAll")]
    internal BannerAcceptAllButtonModel? AcceptAll { get; set; }

    [JsonProperty("rejectAll")]
    internal BannerRejectAllButtonModel? RejectAll { get; set; }

    [JsonProperty("showPreferences")]
    internal BannerShowPreferencesButtonModel? ShowPreferences { get; set; }

    [JsonProperty("vendorList")]
    internal BannerVendorListButtonModel? VendorList { get; set; }
}
