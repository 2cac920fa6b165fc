/*
 * Holds public const string keys named for vendor-list data and for the vendor list's texts,
 * colours, fonts, filters and category labels. Blank lines split them into groups: data fields,
 * screen and button texts, colour and style settings, filter and section labels, lifespan and
 * storage labels, policy-link settings, accessibility labels and category keys. There is no
 * behaviour here. The main rule is that each value must be matched exactly, casing included. Since
 * const values are copied into every assembly compiled against them, a changed value only takes
 * effect in code rebuilt afterwards.
 */
using System;

namespace SolviTro
{
    public class VendorsPropsConsts
    {
        /// <summary>
        /// Values in this first block mix camelCase ("vendors", "id", "legInt") and PascalCase
        /// ("Groups", "CustomGroupId"), so each must be used exactly as spelled.
        /// </summary>
        public const string Vendors = "vendors";
        public const string VendorListVersion = "vendorListVersion";
        /// <summary>
        /// OverriddenVendors ("OverriddenVendors") and OverriddenVendorList
        /// ("overriddenVendorList") are separate keys that differ in both wording and casing.
        /// </summary>
        public const string OverriddenVendors = "OverriddenVendors";
        public const string VendorConsentModel = "VendorConsentModel";
        public const string IabType = "iabType";
        public const string LanguageFromCulture = "languageFromCulture";
        public const string PCIABVendorLegIntClaimText = "PCIABVendorLegIntClaimText";
        public const string ShouldShowVendor = "shouldShowVendor";
        public const string ShouldShowLegitimateInterestToggleForVendor = "shouldShowLegitimateInterestToggleForVendor";
        public const string ShouldShowConsentToggleForVendor = "shouldShowConsentToggleForVendor";
        public const string VendorLegitimateInterestToggleIsOn = "vendorLegitimateInterestToggleIsOn";
        public const string VendorConsentToggleIsOn = "vendorConsentToggleIsOn";
        public const string Id = "id";
        public const string DisabledCP = "disabledCP";
        public const string Purposes = "purposes";
        public const string DisabledLIP = "disabledLIP";
        public const string LegIntPurposes = "legIntPurposes";
        public const string LegInt = "legInt";
        public const string Active = "active";
        public const string Consent = "consent";
        /// <summary>
        /// OptOut is the only value in the class containing a hyphen. Its key cannot be shaped like
        /// an identifier without becoming a different string.
        /// </summary>
        public const string OptOut = "opt-out";
        public const string IsGoogleVendor = "isGoogleVendor";
        public const string OverriddenVendorList = "overriddenVendorList";
        public const string Groups = "Groups";
        public const string CustomGroupId = "CustomGroupId";
        public const string GroupNameMobile = "GroupNameMobile";

        /// <summary>
        /// Most entries in this block come in pairs of a lowercase key and a capitalised PCenter
        /// key. An example is RejectAllButtonText "rejectAllButtonText" beside
        /// PCenterRejectAllButtonText. The pairing exists only in the names; no link between the
        /// two is defined here.
        /// </summary>
        public const string ScreenTitle = "screenTitle";
        public const string PCenterVendorsListText = "PCenterVendorsListText";
        public const string ConfirnMyChoicesButtonText = "ConfirnMyChoicesButtonText";
        public const string PreferenceCenterConfirmText = "PreferenceCenterConfirmText";
        public const string RejectAllButtonText = "rejectAllButtonText";
        public const string PCenterRejectAllButtonText = "PCenterRejectAllButtonText";
        public const string ShowRejectAllButton = "showRejectAllButton";
        public const string PCenterShowRejectAllButton = "PCenterShowRejectAllButton";
        public const string VendorListPageHeaderTitle = "vendorListPageHeaderTitle";
        public const string MobileData = "MobileData";

        public const string VendorListAllowAllConsentText = "vendorListAllowAllConsentText";
        /// <summary>
        /// Colour settings follow a three-name pattern. The ...Light constant holds the base key,
        /// ...Dark adds a Dark suffix, and the unsuffixed constant holds the base key plus
        /// Calculated. Example: VendorListFilterOnColorLight is "vendorListFilterOnColor", while
        /// VendorListFilterOnColor is "vendorListFilterOnColorCalculated". Searching for the base
        /// string therefore leads to the Light constant, not to the constant with the plain name.
        /// </summary>
        public const string VendorListFilterOnColorLight = "vendorListFilterOnColor";
        public const string VendorListFilterOnColorDark = "vendorListFilterOnColorDark";
        public const string VendorListFilterOnColor = "vendorListFilterOnColorCalculated";
        public const string VendorListFilterColorLight = "vendorListFilterColor";
        public const string VendorListFilterColorDark = "vendorListFilterColorDark";
        public const string VendorListFilterColor = "vendorListFilterColorCalculated";
        public const string VendorListBackgroundColorLight = "vendorListBackgroundColor";
        public const string VendorListBackgroundColorDark = "vendorListBackgroundColorDark";
        public const string VendorListBackgroundColor = "vendorListBackgroundColorCalculated";
        public const string ToggleActiveColorLight = "toggleActiveColor";
        public const string ToggleActiveColorDark = "toggleActiveColorDark";
        public const string ToggleActiveColor = "toggleActiveColorCalculated";
        public const string ToggleInactiveColorLight = "toggleInactiveColor";
        public const string ToggleInactiveColorDark = "toggleInactiveColorDark";
        public const string ToggleInactiveColor = "toggleInactiveColorCalculated";
        /// <summary>
        /// Font-size and alignment keys are single values with no Light/Dark split.
        /// </summary>
        public const string ListItemTitleFontSize = "listItemTitleFontSize";
        public const string ListItemTitleTextAlign = "listItemTitleTextAlign";
        public const string ListItemTitleTextColorLight = "listItemTitleTextColor";
        public const string ListItemTitleTextColorDark = "listItemTitleTextColorDark";
        public const string ListItemTitleTextColor = "listItemTitleTextColorCalculated";
        /// <summary>
        /// LineBreakColor is a colour key with one value and no Light, Dark or Calculated variants,
        /// unlike the trios around it.
        /// </summary>
        public const string LineBreakColor = "lineBreakColor";
        /// <summary>
        /// The border radius and font size are single-value keys. The button colour and text colour
        /// use the Light/Dark/Calculated trio again.
        /// </summary>
        public const string SavePreferencesButtonBorderRadius = "savePreferencesButtonBorderRadius";
        public const string SavePreferencesButtonColorLight = "savePreferencesButtonColor";
        public const string SavePreferencesButtonColorDark = "savePreferencesButtonColorDark";
        public const string SavePreferencesButtonColor = "savePreferencesButtonColorCalculated";
        public const string SavePreferencesButtonFontSize = "savePreferencesButtonFontSize";
        public const string SavePreferencesButtonTextColorLight = "savePreferencesButtonTextColor";
        public const string SavePreferencesButtonTextColorDark = "savePreferencesButtonTextColorDark";
        public const string SavePreferencesButtonTextColor = "savePreferencesButtonTextColorCalculated";

        /// <summary>
        /// Filter and vendor-group labels, paired again as a lowercase key beside a PCenter or PC
        /// key. VendorNameTitleFontSize at the end stands alone.
        /// </summary>
        public const string ApplyFiltersText = "applyFiltersText";
        public const string PCenterApplyFiltersText = "PCenterApplyFiltersText";
        public const string ClearFiltersText = "clearFiltersText";
        public const string PCenterClearFiltersText = "PCenterClearFiltersText";
        public const string CancelFiltersText = "cancelFiltersText";
        public const string PCenterCancelFiltersText = "PCenterCancelFiltersText";
        public const string GoogleVendorsText = "googleVendorsText";
        public const string PCGoogleVendorsText = "PCGoogleVendorsText";
        public const string IabVendorsText = "iabVendorsText";
        public const string PCIABVendorsText = "PCIABVendorsText";
        public const string VendorNameTitleFontSize = "vendorNameTitleFontSize";

        /// <summary>
        /// Section-heading texts pair each vendorList key with a B-prefixed key on the same
        /// subject. VendorListLegitInterestText and VendorListLegitimateInterestText are two
        /// separate keys with separate partners (BLegitInterestText and
        /// BLegitimateInterestPurposesText).
        /// </summary>
        public const string VendorListConsentPurposesText = "vendorListConsentPurposesText";
        public const string BConsentPurposesText = "BConsentPurposesText";
        public const string VendorListSpecialPurposesText = "vendorListSpecialPurposesText";
        public const string BSpecialPurposesText = "BSpecialPurposesText";
        public const string VendorListFeaturesText = "vendorListFeaturesText";
        public const string BFeaturesText = "BFeaturesText";
        public const string VendorListSpecialFeaturesText = "vendorListSpecialFeaturesText";
        public const string BSpecialFeaturesText = "BSpecialFeaturesText";
        public const string VendorListLegitInterestText = "vendorListLegitInterestText";
        public const string BLegitInterestText = "BLegitInterestText";
        public const string VendorListLegitimateInterestText = "vendorListLegitimateInterestText";
        public const string BLegitimateInterestPurposesText = "BLegitimateInterestPurposesText";
        public const string VendorListConsentText = "vendorListConsentText";
        public const string BConsentText = "BConsentText";

        /// <summary>
        /// Lifespan and storage-disclosure labels, paired the same way. Days and months each have a
        /// singular and a plural key, for example VendorListLifespanDay and VendorListLifespanDays.
        /// </summary>
        public const string VendorListLifespanText = "vendorListLifespanText";
        public const string PCenterVendorListLifespan = "PCenterVendorListLifespan";
        public const string VendorListLifespanDay = "vendorListLifespanDay";
        public const string PCenterVendorListLifespanDay = "PCenterVendorListLifespanDay";
        public const string VendorListLifespanDays = "vendorListLifespanDays";
        public const string PCenterVendorListLifespanDays = "PCenterVendorListLifespanDays";
        public const string VendorListLifespanMonth = "vendorListLifespanMonth";
        public const string PCenterVendorListLifespanMonth = "PCenterVendorListLifespanMonth";
        public const string VendorListLifespanMonths = "vendorListLifespanMonths";
        public const string PCenterVendorListLifespanMonths = "PCenterVendorListLifespanMonths";
        public const string VendorListNonCookieUsageText = "vendorListNonCookieUsageText";
        public const string PCenterVendorListNonCookieUsage = "PCenterVendorListNonCookieUsage";
        public const string VendorListCookiePolicyText = "vendorListCookiePolicyText";
        public const string PCenterViewPrivacyPolicyText = "PCenterViewPrivacyPolicyText";
        public const string VendorListDomainsUsedText = "vendorListDomainsUsedText";
        public const string PCVLSDomainsUsed = "PCVLSDomainsUsed";
        public const string VendorListDomainsUsedDomainText = "vendorListDomainsUsedDomainText";
        public const string PCenterVendorListStorageDomain = "PCenterVendorListStorageDomain";
        public const string VendorListDomainsUsedUseText = "vendorListDomainsUsedUseText";
        public const string PCVLSUse = "PCVLSUse";
        public const string VendorListDisclosureStorageText = "vendorListDisclosureStorageText";
        public const string PCenterVendorListDisclosure = "PCenterVendorListDisclosure";
        public const string VendorListDisclosureStorageIdentifier = "vendorListDisclosureStorageIdentifier";
        public const string PCenterVendorListStorageIdentifier = "PCenterVendorListStorageIdentifier";
        public const string VendorListDisclosureStorageType = "vendorListDisclosureStorageType";
        public const string PCenterVendorListStorageType = "PCenterVendorListStorageType";
        public const string VendorListDisclosureStoragePurposes = "vendorListDisclosureStoragePurposes";
        public const string PCenterVendorListStoragePurposes = "PCenterVendorListStoragePurposes";
        /// <summary>
        /// VendorListDisclosureStorageDomain has no capitalised partner, unlike the disclosure keys
        /// just before it.
        /// </summary>
        public const string VendorListDisclosureStorageDomain = "vendorListDisclosureStorageDomain";
        /// <summary>
        /// For the search bar, only the text colour uses the full trio; the placeholder, no-results
        /// and total texts are single keys.
        /// </summary>
        public const string VendorListSearchBarTextColorLight = "vendorListSearchBarTextColor";
        public const string VendorListSearchBarTextColorDark = "vendorListSearchBarTextColorDark";
        public const string VendorListSearchBarTextColor = "vendorListSearchBarTextColorCalculated";
        public const string VendorListSearchPlaceholderText = "vendorListSearchPlaceholderText";
        public const string VendorListSearchNoResultsFoundText = "vendorListSearchNoResultsFoundText";
        public const string VendorListSearchResultsTotalText = "vendorListSearchResultsTotalText";
        public const string VendorListSearchBackgroundColorDark = "vendorListSearchBackgroundColorDark";
        public const string VendorListSearchBackgroundColor = "vendorListSearchBackgroundColorCalculated";
        public const string DescriptionTextColor = "descriptionTextColorCalculated";
        /// <summary>
        /// PCenterVendorListSearch and PCenterBackText have values that start with a lowercase p,
        /// unlike the other PCenter keys. For these two, the value cannot be read off the
        /// constant's name.
        /// </summary>
        public const string PCenterVendorListSearch = "pCenterVendorListSearch";
        public const string ShouldShowGoogleVendors = "shouldShowGoogleVendors";
        public const string GoogleVendorsLabelText = "GoogleVendorsLabelText";

        /// <summary>
        /// Policy-link settings share one prefix. Only the text colour uses the
        /// Light/Dark/Calculated trio; font size, show, text, alignment and URL are single keys.
        /// </summary>
        public const string VendorListPolicyLinkFontSize = "vendorListPolicyLinkFontSize";
        public const string VendorListPolicyLinkShow = "vendorListPolicyLinkShow";
        public const string VendorListPolicyLinkText = "vendorListPolicyLinkText";
        public const string VendorListPolicyLinkTextAlign = "vendorListPolicyLinkTextAlign";
        public const string VendorListPolicyLinkTextColorLight = "vendorListPolicyLinkTextColor";
        public const string VendorListPolicyLinkTextColorDark = "vendorListPolicyLinkTextColorDark";
        public const string VendorListPolicyLinkTextColor = "vendorListPolicyLinkTextColorCalculated";
        public const string VendorListPolicyLinkURL = "vendorListPolicyLinkURL";

        /// <summary>
        /// The three Aria label keys begin with a lowercase pc, while the data-declaration and
        /// retention keys after them are PascalCase.
        /// </summary>
        public const string PCenterBackText = "pCenterBackText";
        public const string PcVendorListFilterSelectedAriaLabel = "pcVendorListFilterSelectedAriaLabel";
        public const string PcVendorListFilterUnselectedAriaLabel = "pcVendorListFilterUnselectedAriaLabel";
        public const string PcPrivacyLinkActionAriaLabel = "pcPrivacyLinkActionAriaLabel";
        public const string IABGroupsPrefixData = "IABGroupsPrefixData";
        public const string PCVListDataDeclarationText = "PCVListDataDeclarationText";
        public const string PCVListDataRetentionText = "PCVListDataRetentionText";
        public const string PCVListStdRetentionText = "PCVListStdRetentionText";
        public const string IABDataCategories = "IABDataCategories";


        /// <summary>
        /// Several category keys come as a short data key plus a vendorList-prefixed key on the
        /// same subject. Examples are Features "features" with VendorListFeatures
        /// "vendorListFeatures", and Stacks "stacks" with VendorListStacks "vendorListStacks".
        /// </summary>
        public const string Features = "features";
        /// <summary>
        /// Type ("type") is a separate key from IabType ("iabType") in the first block.
        /// </summary>
        public const string Type = "type";
        public const string KeyID = "keyID";
        public const string OptanonGroupId = "OptanonGroupId";
        /// <summary>
        /// Parent ("Parent") and IsParent ("isParent") are distinct keys, not case variants of one
        /// name.
        /// </summary>
        public const string Parent = "Parent";
        public const string IsParent = "isParent";
        public const string VendorListFeatures = "vendorListFeatures";
        public const string SpecialFeatures = "specialFeatures";
        public const string VendorListSpecialFeatures = "vendorListSpecialFeatures";
        public const string VendorListPurposes = "vendorListPurposes";
        public const string VendorListSpecialPurposes = "vendorListSpecialPurposes";
        public const string VendorListStacks = "vendorListStacks";
        public const string Stacks = "stacks";
        /// <summary>
        /// Renaming any constant here only affects C# callers. Editing its string value changes the
        /// key that every caller uses.
        /// </summary>
        public const string VendorListFilterOptions = "vendorListFilterOptions";
        public const string NewVendorsInactiveEnabled = "NewVendorsInactiveEnabled";
    }
}
