/*
 * Builds the state behind a vendor details screen by combining one selected vendor with a JObject
 * of display settings and texts, and raises change notifications through ViewModelBase for the few
 * properties that can change after construction. The constructor stores the vendor first and then
 * runs the Set...Props methods in a fixed order, because later ones read what earlier ones stored:
 * IabType, the lifespan unit words, Groups and IabGroupsPrefixData come from the general step. The
 * purpose and feature steps match the vendor's numeric ids to entries in Groups and modify those
 * shared entries in place. The device storage step starts a network request and fills its
 * collections only when the response arrives, after the constructor has returned.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.Helpers;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static SolviTro.TELDANIXEnums;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    /// <summary>
    /// Most properties are plain auto-properties filled once during construction; only
    /// CurrentVendor, the two ShouldShow flags and the two observable collections notify the view
    /// when they change.
    /// </summary>
    public class VendorDetailsDataModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for CurrentVendor; the Set...Props methods read the vendor's lists,
        /// retention data and URLs through the property, so it has to be assigned before they run.
        /// </summary>
        private VendorModel _currentVendor;
        #region General Properties
        public string BackgroundColor { get; set; }
        public bool ShowNavBar { get; set; }
        public bool ShowBackButton { get; set; }
        public string IabType { get; set; }
        public string LanguageFromCulture { get; set; }
        public IabGroupsPrefixModel IabGroupsPrefixData { get; set; }
        public List<ConsentModel> Groups { get; set; }
        /// <summary>
        /// The four lifespan strings are the unit words that are placed after a number: the
        /// singular forms are chosen when the count is exactly 1, the plural forms otherwise. They
        /// stay null when their keys are missing.
        /// </summary>
        public string LifespanDay { get; set; }
        public string LifespanDays { get; set; }
        public string LifespanMonth { get; set; }
        public string LifespanMonths { get; set; }
        public string ListItemTitleTextColor { get; set; }
        public string VendorNameTitleFontSize { get; set; }
        #endregion

        #region Links Properties
        /// <summary>
        /// Only SetLinksProps writes this, and only when IabType matches the TCF v2 prefix;
        /// otherwise it keeps its default of false.
        /// </summary>
        public bool HideItemPrivacyLink { get; set; }
        public bool VendorListPolicyLinkShow { get; set; }
        public string VendorListPolicyLinkTextColor { get; set; }
        public string VendorListCookiePolicyText { get; set; }
        public string VendorListPolicyLinkFontSize { get; set; }
        public string VendorListPolicyLinkTextAlign { get; set; }
        public string PolicyLinkAriaLabel { get; set; }
        public bool ShowLegIntClaimLink { get; set; }
        public string PCIABVendorLegIntClaimText { get; set; }
        #endregion

        #region Vendor Details
        /// <summary>
        /// Raises a change notification only when a different reference is assigned, so setting the
        /// same vendor object again does not notify the view.
        /// </summary>
        public VendorModel CurrentVendor
        {
            get => _currentVendor; set
            {
                if (_currentVendor != value)
                {
                    _currentVendor = value;
                    OnPropertyChanged(nameof(CurrentVendor));
                }
            }
        }
        public string VendorListConsentText { get; set; }
        public string DescriptionTextColor { get; set; }
        public string ListItemTitleFontSize { get; set; }
        public string ToggleActiveColor { get; set; }
        public string ToggleInactiveColor { get; set; }
        public string VendorListLegitInterestText { get; set; }
        /// <summary>
        /// Read from the JSON with a false fallback, so a missing key or a JSON null leaves the
        /// toggle off.
        /// </summary>
        public bool VendorLegitimateInterestToggleIsOn { get; set; }
        #endregion

        #region Cookies Life Span
        public string VendorListLifespanText { get; set; }
        public string VendorListNonCookieUsageText { get; set; }
        #endregion

        #region Data Declaration
        public string PCVListDataDeclarationText { get; set; }
        public bool ShowDataDeclaration { get; set; }
        public List<string> DataDeclaration { get; set; }
        #endregion

        #region Data Retention
        public bool ShowDataRetention { get; set; }
        public string PCVListDataRetentionText { get; set; }
        /// <summary>
        /// Copied from the vendor's standard retention; a value of -1 turns
        /// ShowDataRetentionTextValue off, while any other value, including other negative numbers,
        /// is shown.
        /// </summary>
        public int StandarRetentionValue { get; set; }
        public string DataRetentionTextValue { get; set; }
        public bool ShowDataRetentionTextValue { get; set; }
        #endregion

        #region Purposes
        public bool ShowConsentPurposes { get; set; }
        public string VendorListConsentPurposesText { get; set; }
        public List<ConsentModel> ConsentPurposes { get; set; }
        public bool ShowSpecialPurposes { get; set; }
        public string VendorListSpecialPurposesText { get; set; }
        public List<ConsentModel> SpecialPurposes { get; set; }
        public bool ShowLegitimateInterestPurposes { get; set; }
        public string VendorListLegitimateInterestText { get; set; }
        public List<ConsentModel> LegitimateInterestPurposes { get; set; }
        public bool ShowConsentFeatures { get; set; }
        public string VendorListFeaturesText { get; set; }
        public List<ConsentModel> ConsentFeatures { get; set; }
        public bool ShowSpecialFeatures { get; set; }
        public string VendorListSpecialFeaturesText { get; set; }
        public List<ConsentModel> SpecialFeatures { get; set; }
        #endregion

        #region Device Storage Disclosure

        private bool _shouldShowDeviceStorage;
        /// <summary>
        /// Starts out false and is set only from the device storage response callback, so the view
        /// learns of it through the notification rather than at construction time.
        /// </summary>
        public bool ShouldShowDeviceStorage
        {
            get => _shouldShowDeviceStorage;
            set
            {
                if (_shouldShowDeviceStorage != value)
                {
                    _shouldShowDeviceStorage = value;
                    OnPropertyChanged(nameof(ShouldShowDeviceStorage));
                }
            }
        }
        public string VendorListDisclosureStorageText { get; set; }
        private ObservableCollection<DisclosureModel> _deviceStorageDisclosures;
        /// <summary>
        /// The callback assigns a new collection instead of clearing the old one, so the setter's
        /// reference check always raises one notification before the items are added.
        /// </summary>
        public ObservableCollection<DisclosureModel> DeviceStorageDisclosures
        {
            get => _deviceStorageDisclosures;
            set
            {
                if (_deviceStorageDisclosures != value)
                {
                    _deviceStorageDisclosures = value;
                    OnPropertyChanged(nameof(DeviceStorageDisclosures));
                }
            }
        }
        public string IdentifierLabel { get; set; }
        public string TypeLabel { get; set; }
        public string DomainLabel { get; set; }
        public string PurposesLabel { get; set; }
        #endregion

        #region Device Storage Domains and Uses
        private bool _shouldShowDomainsAndUses;
        /// <summary>
        /// Works like ShouldShowDeviceStorage, but for the domains list of the same response.
        /// </summary>
        public bool ShouldShowDomainsAndUses
        {
            get => _shouldShowDomainsAndUses;
            set
            {
                if (_shouldShowDomainsAndUses != value)
                {
                    _shouldShowDomainsAndUses = value;
                    OnPropertyChanged(nameof(ShouldShowDomainsAndUses));
                }
            }
        }
        public string VendorListDomainsUsedText { get; set; }
        private ObservableCollection<DomainModel> _domainsAndUses;
        public ObservableCollection<DomainModel> DomainsAndUses
        {
            get => _domainsAndUses;
            set
            {
                if (_domainsAndUses != value)
                {
                    _domainsAndUses = value;
                    OnPropertyChanged(nameof(DomainsAndUses));
                }
            }
        }
        public string DomainsUsedDomainLabel { get; set; }
        public string DomainsUsedUseLabel { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// With a null selectedVendor no vendor is stored; with null dataForVendors none of the
        /// JSON-driven setters run and every text, flag and list keeps its default.
        /// </summary>
        public VendorDetailsDataModel(JObject dataForVendors, VendorModel selectedVendor)
        {
            if (selectedVendor != null)
            {
                SetCurrentVendorDetailsProps(selectedVendor);
            }
            if (dataForVendors != null)
            {
                // Has to run first among the JSON steps, since it fills IabType, the lifespan
                // words, Groups and IabGroupsPrefixData, which the later steps compare against or
                // format with.
                SetGeneralVendorsDetailsProps(dataForVendors);

                SetHeadersVendorDetailsProps(dataForVendors);

                SetLinksProps(dataForVendors);

                SetVendorDetailsProps(dataForVendors);

                SetLegitimateInterestToggleProps(dataForVendors);

                SetCookieLifeSpanProps(dataForVendors);

                SetDataDeclarationProps(dataForVendors);

                SetDataRetentionProps(dataForVendors);

                SetConsetPurposesProps(dataForVendors);

                SetSpecialPurposesProps(dataForVendors);

                SetLegitimateInterestPurposesProps(dataForVendors);

                SetConsentFeaturesProps(dataForVendors);

                SetSpecialFeaturesProps(dataForVendors);

                SetDeviceStorageDisclosureAndDomainsProps(dataForVendors);
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Reads the general settings. Only the four color and culture strings fall back to an
        /// empty string; the other values stay null when their keys are missing.
        /// </summary>
        internal void SetGeneralVendorsDetailsProps(JObject data)
        {
            BackgroundColor = data["vendorListBackgroundColorCalculated"]?.ToString() ?? string.Empty;
            IabType = data["iabType"]?.ToString() ?? string.Empty;
            LanguageFromCulture = data["languageFromCulture"]?.ToString() ?? string.Empty;
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            // The navigation bar and back button are always shown and are not read from the data.
            ShowNavBar = true;
            ShowBackButton = true;
            LifespanDay = data["vendorListLifespanDay"]?.ToString();
            LifespanDays = data["vendorListLifespanDays"]?.ToString();
            LifespanMonth = data["vendorListLifespanMonth"]?.ToString();
            LifespanMonths = data["vendorListLifespanMonths"]?.ToString();
            // Holds the per-category prefixes, namely Purpose, SpecialPurpose, Feature and
            // SpecialFeature, that the purpose and feature steps join with a numeric id to build
            // an OptanonGroupId.
            IabGroupsPrefixData = data["IABGroupsPrefixData"]?.ToObject<IabGroupsPrefixModel>();
            // These ConsentModel objects are the ones added to the purpose and feature lists and
            // to disclosure PurposesData, so changes made later to their Id or GroupNameMobile are
            // visible wherever they are shown.
            Groups = data["Groups"]?.ToObject<List<ConsentModel>>();

        }
        internal void SetHeadersVendorDetailsProps(JObject data)
        {
            ListItemTitleTextColor = data["listItemTitleTextColorCalculated"]?.ToString();
            VendorNameTitleFontSize = data["vendorNameTitleFontSize"]?.ToString();
        }

        internal void SetCurrentVendorDetailsProps(VendorModel selectedVendor)
        {
            CurrentVendor = selectedVendor;
        }
        /// <summary>
        /// Reads the link texts and styles, then works out from the vendor's URLs whether to hide
        /// the per-item privacy link and whether to show the legitimate-interest claim link. It
        /// depends on IabType and LanguageFromCulture having been set already.
        /// </summary>
        internal void SetLinksProps(JObject data)
        {
            VendorListPolicyLinkShow = data["vendorListPolicyLinkShow"]?.ToObject<bool>() ?? false;
            VendorListPolicyLinkTextColor = data["vendorListPolicyLinkTextColorCalculated"]?.ToString();
            VendorListCookiePolicyText = data["vendorListCookiePolicyText"]?.ToString();
            VendorListPolicyLinkFontSize = data["vendorListPolicyLinkFontSize"]?.ToString();
            VendorListPolicyLinkTextAlign = data["vendorListPolicyLinkTextAlign"]?.ToString();
            // Joins the two texts with a comma and a space; if both keys are missing the result is
            // just ", ".
            PolicyLinkAriaLabel = $"{data["vendorListPolicyLinkText"]?.ToString()}, {data["pcPrivacyLinkActionAriaLabel"]?.ToString()}";
            PCIABVendorLegIntClaimText = data["PCIABVendorLegIntClaimText"]?.ToString();
            // The prefix that getCustomGroupIdPrefix returns for the IAB prefix and version V2;
            // the TCF-specific branch below runs only when IabType is equal to it.
            var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);

            if (IabType == tcfString)
            {
                HideItemPrivacyLink = true;
                // Takes the first vendor URL whose LangId is exactly LanguageFromCulture; with no
                // vendor, no URLs or no match, url is null and the privacy link stays hidden.
                var url = CurrentVendor?.Urls?.FirstOrDefault(url => url.LangId == LanguageFromCulture);
                if (url != null)
                {
                    if (VendorListPolicyLinkShow)
                    {
                        HideItemPrivacyLink = false;
                    }
                    // The claim link needs both the label text from the data and a non-empty
                    // LegIntClaim on the matched URL.
                    if (!string.IsNullOrEmpty(PCIABVendorLegIntClaimText) && !string.IsNullOrEmpty(url.LegIntClaim))
                    {
                        ShowLegIntClaimLink = true;
                    }
                }
            }
        }
        /// <summary>
        /// Assigns DescriptionTextColor again from the same key as the general step but without the
        /// empty-string fallback, so a missing key ends up as null.
        /// </summary>
        internal void SetVendorDetailsProps(JObject data)
        {
            VendorListConsentText = data["vendorListConsentText"]?.ToString();
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString();
            ListItemTitleFontSize = data["listItemTitleFontSize"]?.ToString();
            VendorListLegitInterestText = data["vendorListLegitInterestText"]?.ToString();
            ToggleActiveColor = data["toggleActiveColorCalculated"]?.ToString();
            ToggleInactiveColor = data["toggleInactiveColorCalculated"]?.ToString();
        }
        internal void SetLegitimateInterestToggleProps(JObject data)
        {
            VendorListLegitInterestText = data["vendorListLegitInterestText"]?.ToString();
            // Converted with ToObject<bool>, so the JSON value has to be convertible to a boolean;
            // a missing key gives false.
            VendorLegitimateInterestToggleIsOn = data["vendorLegitimateInterestToggleIsOn"]?.ToObject<bool>() ?? false;
        }
        internal void SetCookieLifeSpanProps(JObject data)
        {
            VendorListLifespanText = data["vendorListLifespanText"]?.ToString();
            VendorListNonCookieUsageText = data["vendorListNonCookieUsageText"]?.ToString();
            // Formats the vendor's cookie max age into text using the unit words stored by the
            // general step, and writes it back onto the vendor object itself.
            CurrentVendor.Lifespan = CalculateLifespan.CreateLifespanString(CurrentVendor.CookieMaxAgeSeconds, LifespanDay, LifespanDays, LifespanMonth, LifespanMonths);
        }
        /// <summary>
        /// Converts the vendor's data declaration ids into category names through the
        /// IABDataCategories list. Ids that have no matching category are skipped, so the section
        /// is shown only if at least one name is found.
        /// </summary>
        internal void SetDataDeclarationProps(JObject data)
        {
            PCVListDataDeclarationText = data["PCVListDataDeclarationText"]?.ToString();
            DataDeclaration = new List<string>();
            var IABDataCategoriesData = data["IABDataCategories"]?.ToObject<List<IabDataCategoryModel>>();
            foreach (var dataDeclarationKey in CurrentVendor.DataDeclaration)
            {
                // If IABDataCategories is missing the lookup list is null, every id is skipped,
                // and ShowDataDeclaration stays false.
                var dataDeclaration = IABDataCategoriesData?.FirstOrDefault(categorie => categorie.Id == dataDeclarationKey);
                if (dataDeclaration != null)
                {
                    DataDeclaration.Add(dataDeclaration.Name);
                }
            }
            if (DataDeclaration.Count > 0)
            {
                ShowDataDeclaration = true;
            }
        }
        internal void SetDataRetentionProps(JObject data)
        {
            var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);
            // Data retention is shown only for the TCF v2 type; the texts below are still computed
            // for other types.
            if (IabType == tcfString)
            {
                ShowDataRetention = true;
            }
            PCVListDataRetentionText = data["PCVListDataRetentionText"]?.ToString();
            StandarRetentionValue = CurrentVendor.DataRetention.StdRetention;
            // Worked example: a standard retention of 1 gives "<PCVListStdRetentionText> (1
            // <LifespanDay>)", and a standard retention of 30 gives "<PCVListStdRetentionText> (30
            // <LifespanDays>)".
            DataRetentionTextValue = $"{data["PCVListStdRetentionText"]?.ToString()} ({StandarRetentionValue} {(StandarRetentionValue == 1 ? LifespanDay : LifespanDays)})";
            ShowDataRetentionTextValue = StandarRetentionValue != -1;
        }
        /// <summary>
        /// Builds the consent purpose list by turning each of the vendor's purpose ids into a group
        /// id, taking the matching entry from Groups and, for TCF v2, adding that purpose's
        /// retention to the display name. The special purpose and feature steps below use the same
        /// pattern with their own prefix and retention map.
        /// </summary>
        internal void SetConsetPurposesProps(JObject data)
        {
            VendorListConsentPurposesText = data["vendorListConsentPurposesText"]?.ToString();
            ConsentPurposes = new List<ConsentModel>();
            // If IabGroupsPrefixData is missing the prefix is null, and the group id is built from
            // the id alone, such as "_3", which Groups entries would have to match exactly.
            var itemOptanonGroupIdPrefix = IabGroupsPrefixData?.Purpose;

            foreach (var itemPurposeId in CurrentVendor.Purposes)
            {
                // Example: with prefix "X" and purpose id 3, the lookup key is "X_3"; only the
                // first Groups entry with that OptanonGroupId is used.
                string itemOptanonGroupId = $"{itemOptanonGroupIdPrefix}_{itemPurposeId}";
                var group = Groups?.FirstOrDefault(group => group.OptanonGroupId == itemOptanonGroupId);
                if (group != null)
                {
                    // Overwrites the shared group's Id with the vendor's numeric id; the device
                    // storage step later matches disclosure purposes on this Id.
                    group.Id = itemPurposeId;
                    var groupNameMobile = group?.GroupNameMobile;
                    var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);
                    if (IabType == tcfString)
                    {
                        bool
                            containKeyInPurposesRetentions = CurrentVendor?.DataRetention?.Purposes?.ContainsKey(itemPurposeId.ToString()) ?? false;
                        if (containKeyInPurposesRetentions)
                        {
                            // The retention map is keyed by the id as a string. Values that do not
                            // parse as integers are skipped, and so are negative values, which
                            // leave the name unchanged.
                            if (int
                            .TryParse(CurrentVendor?.DataRetention?.Purposes[itemPurposeId.ToString()]?.ToString(), out int standardRetentionValue))
                            {
                                if (standardRetentionValue >= 0)
                                {
                                    var days = CurrentVendor?.DataRetention?.Purposes?[itemPurposeId.ToString()]?.Value<int>() == 1 ? LifespanDay : LifespanDays;
                                    // Example: the group name "Name" with a retention value of 7
                                    // becomes "Name (7 <LifespanDays>)", and with 1 it becomes
                                    // "Name (1 <LifespanDay>)".
                                    groupNameMobile = $"{group?.GroupNameMobile} ({CurrentVendor?.DataRetention?.Purposes?[itemPurposeId.ToString()]} {days})";
                                }
                            }
                        }
                    }
                    // Writes the name back onto the shared group in place, so any other list that
                    // contains this same object also shows the retention suffix.
                    group.GroupNameMobile = groupNameMobile;
                    ConsentPurposes.Add(group);
                }
            }

            // The section is visible only when at least one of the vendor's purpose ids matched a
            // group.
            ShowConsentPurposes = ConsentPurposes.Count > 0;
        }
        /// <summary>
        /// Same flow as the consent purposes, but it uses the SpecialPurpose prefix, the vendor's
        /// SpecialPurposes ids and the SpecialPurposes retention map.
        /// </summary>
        internal void SetSpecialPurposesProps(JObject data)
        {
            VendorListSpecialPurposesText = data["vendorListSpecialPurposesText"]?.ToString();
            SpecialPurposes = new List<ConsentModel>();
            var itemOptanonGroupIdPrefix = IabGroupsPrefixData?.SpecialPurpose;
            var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);

            foreach (var itemPurposeId in CurrentVendor.SpecialPurposes)
            {
                string itemOptanonGroupId = $"{itemOptanonGroupIdPrefix}_{itemPurposeId}";
                var group = Groups?.FirstOrDefault(group => group.OptanonGroupId == itemOptanonGroupId);
                if (group != null)
                {
                    group.Id = itemPurposeId;
                    var groupNameMobile = group?.GroupNameMobile;
                    if (IabType == tcfString)
                    {
                        bool
                                containKeyInPurposesRetentions = CurrentVendor?.DataRetention?.SpecialPurposes?.ContainsKey(itemPurposeId.ToString()) ?? false;
                        if (containKeyInPurposesRetentions)
                        {
                            if (int
                            .TryParse(CurrentVendor?.DataRetention?.SpecialPurposes[itemPurposeId.ToString()]?.ToString(), out int standardRetentionValue))
                            {
                                if (standardRetentionValue >= 0)
                                {
                                    var days = CurrentVendor?.DataRetention?.SpecialPurposes?[itemPurposeId.ToString()]?.Value<int>() == 1 ? LifespanDay : LifespanDays;
                                    groupNameMobile = $"{group?.GroupNameMobile} ({CurrentVendor?.DataRetention?.SpecialPurposes?[itemPurposeId.ToString()]} {days})";
                                }
                            }
                        }
                    }
                    group.GroupNameMobile = groupNameMobile;
                    SpecialPurposes.Add(group);
                }
            }

            ShowSpecialPurposes = SpecialPurposes.Count > 0;
        }
        /// <summary>
        /// Uses the Purpose prefix like the consent step but adds no retention suffix. Because it
        /// runs after the consent step and picks the same group objects for ids present in both
        /// lists, those entries already carry any suffix added there.
        /// </summary>
        internal void SetLegitimateInterestPurposesProps(JObject data)
        {
            VendorListLegitimateInterestText = data["vendorListLegitimateInterestText"]?.ToString();
            LegitimateInterestPurposes = new List<ConsentModel>();
            var itemOptanonGroupIdPrefix = IabGroupsPrefixData?.Purpose;

            foreach (var itemPurposeId in CurrentVendor.LegIntPurposes)
            {
                string itemOptanonGroupId = $"{itemOptanonGroupIdPrefix}_{itemPurposeId}";
                var group = Groups?.FirstOrDefault(group => group.OptanonGroupId == itemOptanonGroupId);
                if (group != null)
                {
                    group.Id = itemPurposeId;
                    LegitimateInterestPurposes.Add(group);
                }
            }

            ShowLegitimateInterestPurposes = LegitimateInterestPurposes.Count > 0;
        }
        /// <summary>
        /// Same flow as the consent purposes, with the Feature prefix, the vendor's Features ids
        /// and the Features retention map.
        /// </summary>
        internal void SetConsentFeaturesProps(JObject data)
        {
            VendorListFeaturesText = data["vendorListFeaturesText"]?.ToString();
            ConsentFeatures = new List<ConsentModel>();
            var itemOptanonGroupIdPrefix = IabGroupsPrefixData?.Feature;
            var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);

            foreach (var itemPurposeId in CurrentVendor.Features)
            {
                string itemOptanonGroupId = $"{itemOptanonGroupIdPrefix}_{itemPurposeId}";
                var group = Groups?.FirstOrDefault(group => group.OptanonGroupId == itemOptanonGroupId);
                if (group != null)
                {
                    group.Id = itemPurposeId;
                    var groupNameMobile = group?.GroupNameMobile;
                    if (IabType == tcfString)
                    {
                        bool
                            containKeyInPurposesRetentions = CurrentVendor?.DataRetention?.Features?.ContainsKey(itemPurposeId.ToString()) ?? false;
                        if (containKeyInPurposesRetentions)
                        {
                            if (int
                            .TryParse(CurrentVendor?.DataRetention?.Features[itemPurposeId.ToString()]?.ToString(), out int standardRetentionValue))
                            {
                                if (standardRetentionValue >= 0)
                                {
                                    var days = CurrentVendor?.DataRetention?.Features?[itemPurposeId.ToString()]?.Value<int>() == 1 ? LifespanDay : LifespanDays;
                                    groupNameMobile = $"{group?.GroupNameMobile} ({CurrentVendor?.DataRetention?.Features?[itemPurposeId.ToString()]} {days})";
                                }
                            }
                        }
                    }
                    group.GroupNameMobile = groupNameMobile;
                    ConsentFeatures.Add(group);
                }
            }

            ShowConsentFeatures = ConsentFeatures.Count > 0;
        }
        /// <summary>
        /// Same flow as the consent purposes, with the SpecialFeature prefix, the vendor's
        /// SpecialFeatures ids and the SpecialFeatures retention map.
        /// </summary>
        internal void SetSpecialFeaturesProps(JObject data)
        {
            VendorListSpecialFeaturesText = data["vendorListSpecialFeaturesText"]?.ToString();
            SpecialFeatures = new List<ConsentModel>();
            var itemOptanonGroupIdPrefix = IabGroupsPrefixData?.SpecialFeature;
            var tcfString = global::SolviTro.StringExtensions.getCustomGroupIdPrefix(IABTCFPrefix.IAB.ToString(), IABTCFVersion.V2);

            foreach (var itemPurposeId in CurrentVendor.SpecialFeatures)
            {
                string itemOptanonGroupId = $"{itemOptanonGroupIdPrefix}_{itemPurposeId}";
                var group = Groups?.FirstOrDefault(group => group.OptanonGroupId == itemOptanonGroupId);
                if (group != null)
                {
                    group.Id = itemPurposeId;
                    var groupNameMobile = group?.GroupNameMobile;
                    if (IabType == tcfString)
                    {
                        bool
                             containKeyInPurposesRetentions = CurrentVendor?.DataRetention?.SpecialFeatures?.ContainsKey(itemPurposeId.ToString()) ?? false;
                        if (containKeyInPurposesRetentions)
                        {
                            if (int
                            .TryParse(CurrentVendor?.DataRetention?.SpecialFeatures[itemPurposeId.ToString()]?.ToString(), out int standardRetentionValue))
                            {
                                if (standardRetentionValue >= 0)
                                {
                                    var days = CurrentVendor?.DataRetention?.SpecialFeatures?[itemPurposeId.ToString()]?.Value<int>() == 1 ? LifespanDay : LifespanDays;
                                    groupNameMobile = $"{group?.GroupNameMobile} ({CurrentVendor?.DataRetention?.SpecialFeatures?[itemPurposeId.ToString()]} {days})";
                                }
                            }
                        }
                    }
                    group.GroupNameMobile = groupNameMobile;
                    SpecialFeatures.Add(group);
                }
            }

            ShowSpecialFeatures = SpecialFeatures.Count > 0;
        }
        /// <summary>
        /// Declared async void, so the constructor cannot await it: the labels below are set at
        /// once, while the disclosure and domain collections and their flags are filled later from
        /// the response callback and reach the view through change notifications.
        /// </summary>
        internal async void SetDeviceStorageDisclosureAndDomainsProps(JObject data)
        {
            VendorListDisclosureStorageText = data["vendorListDisclosureStorageText"]?.ToString();
            VendorListDomainsUsedText = data["vendorListDomainsUsedText"]?.ToString();
            IdentifierLabel = data["vendorListDisclosureStorageIdentifier"]?.ToString();
            TypeLabel = data["vendorListDisclosureStorageType"]?.ToString();
            DomainLabel = data["vendorListDisclosureStorageDomain"]?.ToString();
            PurposesLabel = data["vendorListDisclosureStoragePurposes"]?.ToString();
            DomainsUsedDomainLabel = data["vendorListDomainsUsedDomainText"]?.ToString();
            DomainsUsedUseLabel = data["vendorListDomainsUsedUseText"]?.ToString();
            // With no vendor or an empty DeviceStorageDisclosureUrl no request is made, and both
            // device storage sections stay hidden.
            if (!string.IsNullOrEmpty(CurrentVendor?.DeviceStorageDisclosureUrl))
            {
                await JsonRequest.GetJson(CurrentVendor.DeviceStorageDisclosureUrl, (status, response) =>
                {
                    // Only status 200 is processed; any other status clears both ShouldShow flags.
                    if (status == 200)
                    {
                        var disclosure = JsonConvert.DeserializeObject<DisclosuresResponse>(response != null ? response.ToString() : null);
                        // An empty or missing disclosure list leaves DeviceStorageDisclosures and
                        // its flag unchanged, so a 200 response with nothing in it does not show
                        // the section.
                        if (disclosure?.Disclosures != null && disclosure?.Disclosures.Count > 0)
                        {
                            DeviceStorageDisclosures = new ObservableCollection<DisclosureModel>();
                            foreach (var disclosureItem in disclosure?.Disclosures)
                            {
                                // Each disclosure's max age is formatted with the same unit words
                                // as the vendor lifespan.
                                disclosureItem.MaxAgeSecondsString = CalculateLifespan.CreateLifespanString(disclosureItem.MaxAgeSeconds, LifespanDay, LifespanDays, LifespanMonth, LifespanMonths);
                                if (disclosureItem.Purposes.Count > 0)
                                {
                                    disclosureItem.PurposesData = new List<ConsentModel>();
                                    foreach (var purpose in disclosureItem.Purposes)
                                    {

                                        // Disclosure purposes are matched on group Id, which the
                                        // purpose and feature steps overwrite for the groups they
                                        // matched; this step runs last in the constructor.
                                        var group = Groups?.FirstOrDefault(group => group.Id == purpose);
                                        if (group != null)
                                        {
                                            disclosureItem.PurposesData.Add(group);
                                        }
                                    }
                                }
                                // The item is added even when none of its purposes matched a
                                // group; in that case its PurposesData is empty, or unset if it
                                // listed no purposes.
                                DeviceStorageDisclosures.Add(disclosureItem);
                            }
                            ShouldShowDeviceStorage = true;
                        }

                        // The domains are handled separately from the disclosures, so a response
                        // can show either section without the other.
                        if (disclosure?.Domains != null && disclosure?.Domains.Count > 0)
                        {
                            DomainsAndUses = new ObservableCollection<DomainModel>();
                            foreach (var domain in disclosure?.Domains)
                            {
                                DomainsAndUses.Add(domain);
                            }
                            ShouldShowDomainsAndUses = true;
                        }
                    }
                    else
                    {
                        // Both sections are hidden together whenever the request returns a status
                        // other than 200.
                        ShouldShowDeviceStorage = false;
                        ShouldShowDomainsAndUses = false;
                    }
                });
            }
        }

        #endregion
    }
}
