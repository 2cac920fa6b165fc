/*
 * Turns banner UI data from the API into one flat JObject of named values that the banner view
 * reads: the logo's local path, texts, font sizes, alignment, show flags and colors.
 * BuildDataForBannerUI sets the shared WebService, saves the logo, fills the layout keys and then
 * calls ModifyBannerDataWhenModeChanges to add the "...Calculated" color keys for light or dark
 * mode. That second method works on any existing object, so it can be run again on the same
 * JObject when the mode changes. The static Preferences and WebService fields are shared state,
 * and SaveLogoAndGetPath needs WebService to be set first.
 */
using Newtonsoft.Json.Linq;
using SolviTro.Interfaces;
using SolviTro.Models.BannerAPI;
using SolviTro.Services;
using System;
using System.IO;
using System.Threading.Tasks;

namespace SolviTro.DataBuilders;

internal class BannerUIDataBuilder
{
    /// <summary>
    /// Taken from SharedVariables once, when the class is first used; it stores the logo path under
    /// the key "brandingLogoPath".
    /// </summary>
    private static readonly IPreferences Preferences = SharedVariables.Preferences;
    /// <summary>
    /// BuildDataForBannerUI replaces this on every call, and DownloadLogo reads it, so it must be
    /// assigned before any logo is downloaded.
    /// </summary>
    private static IWebService WebService;
    /// <summary>
    /// For a null Uri, returns null without touching any file. Otherwise it builds a file name from
    /// DateTime.Now.Ticks, so each save gets a new name such as
    /// bannerBrandingLogo_&lt;ticks&gt;.png. It records that path in preferences, deletes earlier
    /// logos, downloads the bytes and writes them to the new path.
    /// </summary>
    private static async Task<string?> SaveLogoAndGetPath(Uri? logoUri)
    {
        if (logoUri == null)
            return null;

        var savePath = $"{DirectoryService.GetDataDirectoryPath()}/bannerBrandingLogo_{DateTime.Now.Ticks}.png";

        var imagesDirectory = new DirectoryInfo(DirectoryService.GetDataDirectoryPath());
        Preferences.Set("brandingLogoPath", savePath);

        // The old logos are removed before the new file is written, so the new file is not
        // deleted. The prefix match has no underscore, so any file whose name starts with
        // "bannerBrandingLogo" goes.
        foreach (FileInfo image in imagesDirectory.GetFiles())
        {
            if (image.Name.StartsWith("bannerBrandingLogo"))
                File.Delete(image.FullName);
        }

        // A download failure propagates up through BuildDataForBannerUI, which rethrows it.
        var fileBytes = await DownloadLogo(logoUri);
        // File.WriteAllBytes creates the file, or overwrites it if it exists.
        File.WriteAllBytes(savePath, fileBytes);
        return savePath;
    }

    private static async Task<byte[]> DownloadLogo(Uri logoUri)
    {
        return await WebService.DownloadFile(logoUri);
    }

    /// <summary>
    /// For each color it picks the Dark variant when isDarkMode is true and the light one
    /// otherwise. It writes into the JObject it was given and returns that same instance, and
    /// because keys are overwritten a later call with the other mode fully switches the colors.
    /// When bannerAPIData is null it returns null and leaves currentBannerData unchanged.
    /// </summary>
    internal static JObject? ModifyBannerDataWhenModeChanges(JObject? currentBannerData, BannerAPIUIDataModel? bannerAPIData, bool isDarkMode)
    {
        if (bannerAPIData == null)
            return null;

        // A missing section makes the null-conditional chain yield null, which is stored as a JSON
        // null.
        currentBannerData["backgroundColorCalculated"] = isDarkMode ? bannerAPIData.General?.BackgroundColorDark : bannerAPIData.General?.BackgroundColor;
        currentBannerData["titleTextColorCalculated"] = isDarkMode ? bannerAPIData.Summary?.Title?.TextColorDark : bannerAPIData.Summary?.Title?.TextColor;
        // The description color must be assigned before the title fallback below reads it. For
        // example, in dark mode with an empty title TextColorDark and a description TextColorDark
        // of "#FFFFFF", the title also ends up "#FFFFFF".
        currentBannerData["descriptionTextColorCalculated"] = isDarkMode ? bannerAPIData.Summary?.Description?.TextColorDark : bannerAPIData.Summary?.Description?.TextColor;
        
        // Title will get same value as description if title color was not set (null and empty are taken as same)
        if (string.IsNullOrEmpty(currentBannerData["titleTextColorCalculated"]?.ToString()))
            currentBannerData["titleTextColorCalculated"] = currentBannerData["descriptionTextColorCalculated"];

        // Unlike the title, the additional description has no fallback, so a missing color stays
        // null.
        currentBannerData["additionalDescriptionTextColorCalculated"] = isDarkMode ? bannerAPIData.Summary?.AdditionalDescription?.TextColorDark : bannerAPIData.Summary?.AdditionalDescription?.TextColor;



        // The close button's own color has no fallback; only its text color falls back to the
        // description color below.
        currentBannerData["closeButtonColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.CloseButton?.ColorDark : bannerAPIData.Buttons?.CloseButton?.Color;
        currentBannerData["closeButtonTextColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.CloseButton?.TextColorDark : bannerAPIData.Buttons?.CloseButton?.TextColor;

        // Close button will get same value as description (paragraph) if close button colour was not set (null and empty are taken as same)
        if (string.IsNullOrEmpty(currentBannerData["closeButtonTextColorCalculated"]?.ToString()))
            currentBannerData["closeButtonTextColorCalculated"] = currentBannerData["descriptionTextColorCalculated"];


        // The accept, reject and preferences buttons have no fallback, so an unset color stays
        // null for the view to handle.
        currentBannerData["acceptAllButtonColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.AcceptAll?.ColorDark : bannerAPIData.Buttons?.AcceptAll?.Color;
        currentBannerData["acceptAllButtonTextColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.AcceptAll?.TextColorDark : bannerAPIData.Buttons?.AcceptAll?.TextColor;

        currentBannerData["rejectAllButtonColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.RejectAll?.ColorDark : bannerAPIData.Buttons?.RejectAll?.Color;
        currentBannerData["rejectAllButtonTextColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.RejectAll?.TextColorDark : bannerAPIData.Buttons?.RejectAll?.TextColor;

        currentBannerData["showPreferencesButtonColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.ShowPreferences?.ColorDark : bannerAPIData.Buttons?.ShowPreferences?.Color;
        currentBannerData["showPreferencesButtonTextColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.ShowPreferences?.TextColorDark : bannerAPIData.Buttons?.ShowPreferences?.TextColor;

        // The vendor list entry has only a text color, with no background color.
        currentBannerData["vendorListTextColorCalculated"] = isDarkMode ? bannerAPIData.Buttons?.VendorList?.TextColorDark : bannerAPIData.Buttons?.VendorList?.TextColor;
        currentBannerData["policyLinkTextColorCalculated"] = isDarkMode ? bannerAPIData.Links?.PolicyLink?.TextColorDark : bannerAPIData.Links?.PolicyLink?.TextColor;
        
        // The policy link falls back to a fixed default link color instead of the description
        // color.
        if (string.IsNullOrEmpty(currentBannerData["policyLinkTextColorCalculated"]?.ToString()))
            currentBannerData["policyLinkTextColorCalculated"] = OTCoreConstants.DEFAULT_LINK_COLOR;

        return currentBannerData;
    }

    /// <summary>
    /// Returns null for null data before the web service is set. Without a webService argument a
    /// new WebService is created on each call, and a caller can pass its own instance instead.
    /// </summary>
    internal static async Task<JObject?> BuildDataForBannerUI(BannerAPIUIDataModel? bannerAPIData, bool isDarkMode, IWebService webService=null)
    {
        if (bannerAPIData == null)
            return null;

        // This must run before SaveLogoAndGetPath, which downloads through this field.
        WebService = webService ?? new WebService();

        var answer = new JObject();
        try
        {
            
            // The logo is saved first; a download or file error stops the whole build and reaches
            // the caller.
            answer["logoLocalPathForBanner"] = await SaveLogoAndGetPath(bannerAPIData?.Logo?.Url);
            // Show flags follow three rules: the logo is shown when a URL is present, texts are
            // shown when non-empty, and buttons are shown when their object exists at all,
            // whatever its text.
            answer["logoShow"] = bannerAPIData.Logo?.Url != null;
            answer["logoURL"] = bannerAPIData.Logo?.Url;
            // Values are copied as they are; a missing section gives null.
            answer["layoutHeight"] = bannerAPIData.General?.LayoutHeight;

            answer["titleFontSize"] = bannerAPIData.Summary?.Title?.FontSize;
            answer["titleShow"] = !string.IsNullOrEmpty(bannerAPIData.Summary?.Title?.Text);
            answer["titleText"] = bannerAPIData.Summary?.Title?.Text;
            answer["titleTextAlign"] = bannerAPIData.Summary?.Title?.TextAlign;

            answer["descriptionFontSize"] = bannerAPIData.Summary?.Description?.FontSize;
            answer["descriptionShow"] = !string.IsNullOrEmpty(bannerAPIData.Summary?.Description?.Text);
            answer["descriptionText"] = bannerAPIData.Summary?.Description?.Text;
            answer["descriptionTextAlign"] = bannerAPIData.Summary?.Description?.TextAlign;

            answer["additionalDescriptionFontSize"] = bannerAPIData.Summary?.AdditionalDescription?.FontSize;
            answer["additionalDescriptionShow"] = !string.IsNullOrEmpty(bannerAPIData.Summary?.AdditionalDescription?.Text);
            answer["additionalDescriptionText"] = bannerAPIData.Summary?.AdditionalDescription?.Text;
            answer["additionalDescriptionTextAlign"] = bannerAPIData.Summary?.AdditionalDescription?.TextAlign;
            answer["additionalDescriptionPlacement"] = bannerAPIData.General?.AdditionalDescriptionPlacement;

            // dpdShow depends only on the description text, not on the title.
            answer["dpdTitle"] = bannerAPIData.Summary?.DpdTitle?.Text;
            answer["dpdDescription"] = bannerAPIData.Summary?.DpdDescription?.Text;
            answer["dpdShow"] = !string.IsNullOrEmpty(bannerAPIData.Summary?.DpdDescription?.Text);

            // ShowAsLink is a bool that defaults to false when the JSON omits it; the ?? false
            // covers a missing button object.
            answer["closeButtonShowAsLink"] = bannerAPIData.Buttons?.CloseButton?.ShowAsLink ?? false;
            answer["closeButtonBorderRadius"] = bannerAPIData.Buttons?.CloseButton?.BorderRadius;
            // FontSize is a non-nullable int, so a button without fontSize gives 0, while a
            // missing button gives null.
            answer["closeButtonFontSize"] = bannerAPIData.Buttons?.CloseButton?.FontSize;
            // This is true whenever the close button object exists, even when ShowText is false.
            answer["closeButtonShow"] = bannerAPIData.Buttons?.CloseButton != null;
            answer["closeButtonShowText"] = bannerAPIData.Buttons?.CloseButton?.ShowText ?? false;
            answer["closeButtonText"] = bannerAPIData.Buttons?.CloseButton?.Text;

            answer["acceptAllButtonBorderRadius"] = bannerAPIData.Buttons?.AcceptAll?.BorderRadius;
            answer["acceptAllButtonFontSize"] = bannerAPIData.Buttons?.AcceptAll?.FontSize;
            answer["acceptAllButtonShow"] = bannerAPIData.Buttons?.AcceptAll != null;
            answer["acceptAllButtonText"] = bannerAPIData.Buttons?.AcceptAll?.Text;

            answer["rejectAllButtonBorderRadius"] = bannerAPIData.Buttons?.RejectAll?.BorderRadius;
            answer["rejectAllButtonFontSize"] = bannerAPIData.Buttons?.RejectAll?.FontSize;
            answer["rejectAllButtonShow"] = bannerAPIData.Buttons?.RejectAll != null;
            answer["rejectAllButtonText"] = bannerAPIData.Buttons?.RejectAll?.Text;

            answer["showPreferencesButtonBorderRadius"] = bannerAPIData.Buttons?.ShowPreferences?.BorderRadius;
            answer["showPreferencesButtonFontSize"] = bannerAPIData.Buttons?.ShowPreferences?.FontSize;
            answer["showPreferencesButtonShow"] = bannerAPIData.Buttons?.ShowPreferences != null;
            answer["showPreferencesButtonShowAsLink"] = bannerAPIData.Buttons?.ShowPreferences?.ShowAsLink ?? false;
            answer["showPreferencesButtonText"] = bannerAPIData.Buttons?.ShowPreferences?.Text;

            answer["vendorListShow"] = bannerAPIData.Buttons?.VendorList != null;
            answer["vendorListText"] = bannerAPIData.Buttons?.VendorList?.Text;

            // Unlike the buttons, the policy link's visibility comes from its own JSON flag.
            answer["policyLinkShow"] = bannerAPIData.Links?.PolicyLink?.Show ?? false;
            answer["policyLinkText"] = bannerAPIData.Links?.PolicyLink?.Text;
            answer["policyLinkTextAlign"] = bannerAPIData.Links?.PolicyLink?.TextAlign ?? OTCoreConstants.DEFAULT_LINK_TEXT_ALIGN;
            // The default applies only when PolicyLink itself is null. A policy link that omits
            // fontSize deserializes FontSize as 0, and 0 is kept.
            answer["policyLinkFontSize"] = bannerAPIData.Links?.PolicyLink?.FontSize ?? OTCoreConstants.DEFAULT_LINK_FONT_SIZE;
            answer["policyLinkURL"] = bannerAPIData.Links?.PolicyLink?.Url;

            // The color keys are added last; the builder above sets none of them, so nothing is
            // lost.
            answer = ModifyBannerDataWhenModeChanges(answer, bannerAPIData, isDarkMode);

            return answer;
        }
        catch
        {
            throw;
        }
    }
}
