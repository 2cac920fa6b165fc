/*
 * Names the string keys for the preference center's settings, one constant per key, grouped by
 * element: background, close button, logo, title, description, policy link, vendor and SDK lists,
 * accept, reject and save buttons, purpose list, toggles, DsId details and filters. Colors mostly
 * come in threes: a key ending in Calculated, a bare key tied to the Light constant, and a key
 * ending in Dark. Values are exact spellings whose casing does not always follow the constant's
 * name, so matching must use the value.
 */
namespace SolviTro
{
    public class PreferenceCenterPropsConsts
    {
        /// <summary>
        /// The three background keys show the color pattern used throughout: the Light constant is
        /// the bare key, and Dark and Calculated add suffixes to it.
        /// </summary>
        public const string BackgroundColor = "backgroundColorCalculated";
        public const string BackgroundColorLight = "backgroundColor";
        public const string BackgroundColorDark = "backgroundColorDark";

        /// <summary>
        /// Close button keys mix style, text and visibility. BannerCloseButtonText is a separate
        /// key from CloseButtonText, not a variant of it.
        /// </summary>
        public const string CloseButtonBorderRadius = "closeButtonBorderRadius";
        public const string BannerCloseButtonText = "bannerCloseButtonText";
        public const string CloseButtonText = "closeButtonText";
        public const string CloseButtonColor = "closeButtonColorCalculated";
        public const string CloseButtonColorLight = "closeButtonColor";
        public const string CloseButtonColorDark = "closeButtonColorDark";
        public const string CloseButtonTextColor = "closeButtonTextColorCalculated";
        public const string CloseButtonTextColorLight = "closeButtonTextColor";
        public const string CloseButtonTextColorDark = "closeButtonTextColorDark";
        public const string CloseButtonFontSize = "closeButtonFontSize";
        /// <summary>
        /// Three separate flags control the close button: whether its text shows, whether it shows
        /// as a link, and whether it shows at all.
        /// </summary>
        public const string CloseButtonShowText = "closeButtonShowText";
        public const string CloseButtonShowAsLink = "closeButtonShowAsLink";
        public const string CloseButtonShow = "closeButtonShow";
        /// <summary>
        /// Uses the pc prefix rather than the closeButton prefix, although it sits among the close
        /// button keys.
        /// </summary>
        public const string PCLogoScreenReader = "pcLogoScreenReader";

        public const string LogoShow = "logoShow";
        /// <summary>
        /// The value spells URL in capitals, as PolicyLinkUrl does, while the constant names use
        /// Url.
        /// </summary>
        public const string LogoUrl = "logoURL";
        public const string LogoLocalPathForPC = "logoLocalPathForPC";
        /// <summary>
        /// The value starts with a capital I, unlike the camelCase keys around it.
        /// </summary>
        public const string IabLegalTextUrl = "IabLegalTextUrl";
        public const string TitleShow = "titleShow";
        public const string TitleText = "titleText";
        /// <summary>
        /// Title and description share the same shape: a show flag, text, three color keys, a font
        /// size and an alignment.
        /// </summary>
        public const string TitleTextColor = "titleTextColorCalculated";
        public const string TitleTextColorLight = "titleTextColor";
        public const string TitleTextColorDark = "titleTextColorDark";
        public const string TitleFontSize = "titleFontSize";
        public const string TitleTextAlign = "titleTextAlign";
        public const string DescriptionShow = "descriptionShow";
        public const string DescriptionText = "descriptionText";
        public const string DescriptionTextColor = "descriptionTextColorCalculated";
        public const string DescriptionTextColorLight = "descriptionTextColor";
        public const string DescriptionTextColorDark = "descriptionTextColorDark";
        public const string DescriptionFontSize = "descriptionFontSize";
        public const string DescriptionTextAlign = "descriptionTextAlign";
        public const string PolicyLinkShow = "policyLinkShow";
        public const string PolicyLinkText = "policyLinkText";
        public const string PolicyLinkUrl = "policyLinkURL";
        public const string PolicyLinkTextColor = "policyLinkTextColorCalculated";
        public const string PolicyLinkTextColorLight = "policyLinkTextColor";
        public const string PolicyLinkTextColorDark = "policyLinkTextColorDark";
        public const string PolicyLinkFontSize = "policyLinkFontSize";
        public const string PolicyLinkTextAlign = "policyLinkTextAlign";
        /// <summary>
        /// A label key for the policy link, kept apart from PolicyLinkText.
        /// </summary>
        public const string PolicyLinkAriaLabel = "policyLinkAriaLabel";
        /// <summary>
        /// Holds the same string as ShowDsIdDividerBar below, so the two constants cannot be told
        /// apart by value.
        /// </summary>
        public const string ShowDividerBar = "showDividerBar";
        /// <summary>
        /// A single key, with no Light, Dark or Calculated variants.
        /// </summary>
        public const string LineBreakColor = "lineBreakColor";
        public const string SdkListManageServicesLabel = "sdkListManageServicesLabel";

        public const string PurposeListTitleFontSize = "purposeListTitleFontSize";
        public const string PurposeListTitleAlign = "purposeListTitleAlign";
        public const string SdkListAllowAllConsentText = "sdkListAllowAllConsentText";
        /// <summary>
        /// IsIAB and IabType are distinct keys, isIAB and iabType, that differ in more than casing.
        /// </summary>
        public const string IsIAB = "isIAB";
        public const string GeneralVendorListTitle = "generalVendorListTitle";
        public const string GeneralVendorListTextColor = "generalVendorListTextColorCalculated";
        public const string GeneralVendorListTitleTextColorLight = "generalVendorListTitleColor";
        public const string GeneralVendorListTitleTextColorDark = "generalVendorListTitleColorDark";
        public const string GeneralVendorListTitleFontSize = "generalVendorListTitleFontSize";
        public const string GeneralVendorListShow = "generalVendorListShow";
        public const string GeneralVendorListTitleAlign = "generalVendorListTitleAlign";
        public const string SdkListShow = "sdkListShow";
        public const string SdkListLabel = "sdkListLabel";
        /// <summary>
        /// The accept all and reject all button sets line up one to one: show flag, text, text
        /// color trio, font size, button color trio and border radius. Each pair differs only by
        /// its acceptAll or rejectAll prefix.
        /// </summary>
        public const string AcceptAllButtonShow = "acceptAllButtonShow";
        public const string AcceptAllButtonText = "acceptAllButtonText";
        public const string AcceptAllButtonTextColor = "acceptAllButtonTextColorCalculated";
        public const string AcceptAllButtonTextColorLight = "acceptAllButtonTextColor";
        public const string AcceptAllButtonTextColorDark = "acceptAllButtonTextColorDark";
        public const string AcceptAllButtonFontSize = "acceptAllButtonFontSize";
        public const string AcceptAllButtonColor = "acceptAllButtonColorCalculated";
        public const string AcceptAllButtonColorLight = "acceptAllButtonColor";
        public const string AcceptAllButtonColorDark = "acceptAllButtonColorDark";
        public const string AcceptAllButtonBorderRadius = "acceptAllButtonBorderRadius";
        public const string RejectAllButtonShow = "rejectAllButtonShow";
        public const string RejectAllButtonText = "rejectAllButtonText";
        public const string RejectAllButtonTextColor = "rejectAllButtonTextColorCalculated";
        public const string RejectAllButtonTextColorLight = "rejectAllButtonTextColor";
        public const string RejectAllButtonTextColorDark = "rejectAllButtonTextColorDark";
        public const string RejectAllButtonFontSize = "rejectAllButtonFontSize";
        public const string RejectAllButtonColor = "rejectAllButtonColorCalculated";
        public const string RejectAllButtonColorLight = "rejectAllButtonColor";
        public const string RejectAllButtonColorDark = "rejectAllButtonColorDark";
        public const string RejectAllButtonBorderRadius = "rejectAllButtonBorderRadius";
        /// <summary>
        /// Only the Calculated color key is defined here for the purpose list title; there are no
        /// Light or Dark constants for it.
        /// </summary>
        public const string PurposeListTitleShow = "purposeListTitleShow";
        public const string PurposeListTitleText = "purposeListTitleText";
        public const string PurposeListTitleTextColor = "purposeListTitleTextColorCalculated";
        public const string Groups = "groups";
        public const string PurposeListItemTitleTextColor = "purposeListItemTitleTextColorCalculated";
        public const string PurposeListItemTitleTextColorLight = "purposeListItemTitleTextColor";
        public const string PurposeListItemTitleTextColorDark = "purposeListItemTitleTextColorDark";
        public const string PurposeListItemTitleFontSize = "purposeListItemTitleFontSize";
        public const string IabType = "iabType";
        /// <summary>
        /// The always active label keys come as a show flag, text, color trio and font size.
        /// </summary>
        public const string PurposeListItemAlwaysActiveLabelTextShow = "purposeListItemAlwaysActiveLabelTextShow";
        public const string PurposeListItemAlwaysActiveLabelText = "purposeListItemAlwaysActiveLabelText";
        public const string PurposeListItemAlwaysActiveLabelColor = "purposeListItemAlwaysActiveLabelColorCalculated";
        public const string PurposeListItemAlwaysActiveLabelColorLight = "purposeListItemAlwaysActiveLabelColor";
        public const string PurposeListItemAlwaysActiveLabelColorDark = "purposeListItemAlwaysActiveLabelColorDark";
        public const string PurposeListItemAlwaysActiveLabelFontSize = "purposeListItemAlwaysActiveLabelFontSize";
        public const string PurposeListItemTitleTextAlign = "purposeListItemTitleTextAlign";
        /// <summary>
        /// Toggle colors come as an active trio and an inactive trio, each with Calculated, Light
        /// and Dark keys.
        /// </summary>
        public const string ToggleActiveColor = "toggleActiveColorCalculated";
        public const string ToggleActiveColorLight = "toggleActiveColor";
        public const string ToggleActiveColorDark = "toggleActiveColorDark";
        public const string ToggleInactiveColor = "toggleInactiveColorCalculated";
        public const string ToggleInactiveColorLight = "toggleInactiveColor";
        public const string ToggleInactiveColorDark = "toggleInactiveColorDark";
        /// <summary>
        /// The key for the DsId details entry. The constants after it use short, generic values
        /// such as show and titleText.
        /// </summary>
        public const string DsIdDetails = "dsIdDetails";
        public const string ShowDsId = "show";
        /// <summary>
        /// ShowDsIdDividerBar, DsIdTitleText and DsIdDescriptionText equal ShowDividerBar,
        /// TitleText and DescriptionText as strings, so a search by value cannot tell each pair
        /// apart.
        /// </summary>
        public const string ShowDsIdDividerBar = "showDividerBar";
        public const string DsIdTitleText = "titleText";
        public const string ShowDsIdDescription = "showDescription";
        public const string ShowDsIdTimestamp = "showTimestamp";
        public const string DsIdTimestampValue = "timestampValue";
        public const string DsIdShowNonConsent = "showNonConsent";
        public const string NotYetConsentedDsIdText = "notYetConsentedText";
        public const string DsIdTimestampTitleText = "timestampTitleText";
        public const string DsIdDescriptionText = "descriptionText";
        /// <summary>
        /// The value spells dsid in lower case, while DsIdDetails uses dsId.
        /// </summary>
        public const string DsIdValue = "dsidValue";
        /// <summary>
        /// The save preferences button keys mirror the accept and reject button sets but have no
        /// show flag.
        /// </summary>
        public const string SavePreferencesButtonText = "savePreferencesButtonText";
        public const string SavePreferencesButtonTextColor = "savePreferencesButtonTextColorCalculated";
        public const string SavePreferencesButtonTextColorLight = "savePreferencesButtonTextColor";
        public const string SavePreferencesButtonTextColorDark = "savePreferencesButtonTextColorDark";
        public const string SavePreferencesButtonColor = "savePreferencesButtonColorCalculated";
        public const string SavePreferencesButtonColorLight = "savePreferencesButtonColor";
        public const string SavePreferencesButtonColorDark = "savePreferencesButtonColorDark";
        public const string SavePreferencesButtonBorderRadius = "savePreferencesButtonBorderRadius";
        public const string SavePreferencesButtonFontSize = "savePreferencesButtonFontSize";

        /// <summary>
        /// Purpose details keys. The links group covers position, SDK list text, vendor list text,
        /// full legal text, and whether the SDK list link shows.
        /// </summary>
        public const string PurposeDetailsShowLegitIntToggle = "purposeDetailsShowLegitIntToggle";
        public const string PurposeDetailsDescriptionDetails = "purposeDetailsDescriptionDetails";
        public const string PurposeDetailsLinksPosition = "purposeDetailsLinksPosition";
        public const string PurposeDetailsLinksSDKListText = "purposeDetailsLinksSDKListText";
        public const string PurposeDetailsLinksVendorListText = "purposeDetailsLinksVendorListText";
        public const string PurposeDetailsLinksFullLegalText = "purposeDetailsLinksFullLegalText";
        public const string PurposeDetailsLinksShowSDKList = "purposeDetailsLinksShowSDKList";
        public const string PurposeDetailsShowCookieDescription = "purposeDetailsShowCookieDescription";
        public const string PurposeListItemConsentText = "purposeListItemConsentText";
        public const string PurposeListItemLegitInterestText = "purposeListItemLegitInterestText";
        /// <summary>
        /// PCVendorFullLegalText, PCIllusText and LegIntSettings start with capitals and match
        /// their constant names exactly.
        /// </summary>
        public const string PCVendorFullLegalText = "PCVendorFullLegalText";
        public const string PCIllusText = "PCIllusText";

        public const string LegIntSettings = "LegIntSettings";
        public const string Legal = "legal";
        /// <summary>
        /// The filter text keys spell sdklist with a lower-case l, unlike sdkList in SdkListShow
        /// and SdkListLabel.
        /// </summary>
        public const string SdklistApplyFiltersText = "sdklistApplyFiltersText";
        public const string SdklistClearFiltersText = "sdklistClearFiltersText";
        public const string SdklistCancelFiltersText = "sdklistCancelFiltersText";
        /// <summary>
        /// The value starts with pCenter rather than the pc seen in pcLogoScreenReader.
        /// </summary>
        public const string PCenterCookieListSearch = "pCenterCookieListSearch";

    }
}
