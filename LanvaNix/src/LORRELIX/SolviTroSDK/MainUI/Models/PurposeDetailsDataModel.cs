/*
 * Builds the view state for a purpose details screen from a JSON settings object and the consent
 * group the user opened. The constructor runs the setters in a fixed order: general styling comes
 * first because it stores the requested group id and the description font size and colour that the
 * group pass reads. The group pass walks every group in the JSON and sets per-group display flags.
 * It picks the requested parent group as CurrentPurpose, collects its qualifying children into
 * RequestedPurposes and derives the link visibility flags. UpdateConsentsUI later copies toggle
 * states from fresh group data onto those same objects.
 */
using System.Collections.ObjectModel;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolviTro;
using static SolviTro.TELDANIXEnums;
using LORRELIX.SolviTroSDK.Helpers;
using LORRELIX.SolviTroSDK.MainUI.MainWindowUI;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class PurposeDetailsDataModel : ViewModelBase
    {
        // Backing fields for observable properties
        private ConsentModel _currentPurpose;
        private ObservableCollection<ConsentModel> _requestedPurposes;

        public PurposeDetailsDataModel(JObject dataForPD, ConsentModel currentConsent)
        {
            // With null data every property keeps its default: RequestedPurposes and
            // CurrentPurpose stay null and every flag stays false.
            if (dataForPD == null) return;
            // Must run first, because the later steps read the RequestedOptanonGroupId,
            // DescriptionFontSize and DescriptionTextColor values set here.
            SetGeneralPDProps(dataForPD, currentConsent);
            SetRequestedPurposesProps(dataForPD);
            SetToggleProps(dataForPD);
            SetPurposeListItemProps(dataForPD);
            SetPurposeListItemLegIntProps(dataForPD);
            SetBottomLinksProps(dataForPD);
        }

        internal void SetGeneralPDProps(JObject data, ConsentModel currentConsent)
        {
            // Missing keys become empty strings here, whereas the later setters leave missing keys
            // as null.
            BackgroundColor = data["backgroundColorCalculated"]?.ToString() ?? string.Empty;
            TitleTextColor = data["titleTextColorCalculated"]?.ToString() ?? string.Empty;
            TitleFontSize = data["titleFontSize"]?.ToString() ?? string.Empty;
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            DescriptionFontSize = data["descriptionFontSize"]?.ToString() ?? string.Empty;
            DescriptionTextAlign = data["descriptionTextAlign"]?.ToString() ?? string.Empty;
            TitleTextAlign = data["titleTextAlign"]?.ToString() ?? string.Empty;
            // Null when no consent is passed or it has no id; then only a group whose own id is
            // null can match it.
            RequestedOptanonGroupId = currentConsent?.OptanonGroupId;
        }

        internal void SetRequestedPurposesProps(JObject data)
        {
            // A fresh collection replaces any earlier one and raises a change notification through
            // the setter.
            RequestedPurposes = new ObservableCollection<ConsentModel>();
            var showIABVendorListLink = false;
            var isParentCookie = true;
            var showSdkListLink = false; // whether the master SDK list link should be shown or not
            // In legal mode, IAB purposes show their legal description in place of the regular
            // one.
            var isLegalPDData = data["purposeDetailsDescriptionDetails"]?.ToString() == "legal";
            var showSDKListLinkInSubgroup = data["purposeDetailsLinksShowSDKList"]?.ToObject<bool>() ?? false;
            var ogIdsWithHideSdkListSetting = new List<string>();
            // The master legitimate interest switch defaults to on and is overridden only when
            // LegIntSettings is present, taking its PAllowLI value.
            ShouldShowLegitimateInterestToggleMaster = true;
            var legIntSettings = data["LegIntSettings"]?.ToObject<LegIntSettings>();
            if (legIntSettings != null) {
                ShouldShowLegitimateInterestToggleMaster = legIntSettings.PAllowLI;    
            }
            // Each of these two values is a version-specific prefix followed by _PURPOSE, and a
            // group's type must equal one of them for its legitimate interest toggle to show.
            var v1Prefix = IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(IABTCFVersion.V1) + "_PURPOSE";
            var v2Prefix = IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(IABTCFVersion.V2) + "_PURPOSE";
            var groupsList = data["groups"]?.ToObject<List<ConsentModel>>() ?? null;
            if (groupsList != null)
            {
                foreach (var consent in groupsList)
                {
                    // The toggle shows only when the group allows a legitimate interest opt-out,
                    // the master switch is on, the type matches one of the two purpose types, and
                    // the custom id is neither IABV2_1 nor IAB2V2_1.
                    consent.ShowLegIntToggle = consent.HasLegIntOptOut && ShouldShowLegitimateInterestToggleMaster && (consent.Type == v1Prefix || consent.Type == v2Prefix) && consent.CustomGroupId != "IABV2_1" && consent.CustomGroupId != "IAB2V2_1";
                    consent.ShowIabIllustrationLink = consent?.IabIllustrations?.Count > 0;
                    // The consent label needs both the parent to show subgroup toggles and the
                    // group to allow a consent opt-out.
                    consent.ShowConsentLabel = consent.ParentShowSubgroupToggle && consent.HasConsentOptOut;
                    if (consent.IsIabPurpose && isLegalPDData)
                    {
                        consent.GroupDescription = consent.DescriptionLegal;
                    }
                    // An empty or missing description hides the subgroup description; otherwise
                    // the text is reshaped before display.
                    if (consent?.GroupDescription?.ToString() == null || string.IsNullOrEmpty(consent?.GroupDescription?.ToString()))
                    {
                        consent.ParentShowSubgroupDescription = false;
                    }
                    else
                    {

                        const string tagToReplace = "\n ";
                        const string replacementTag = "<br>";
                        // Each newline followed by a space becomes a line break tag and every
                        // target="_blank" attribute is removed. The HTML is then turned into
                        // formatted text using the description font size and colour and the policy
                        // link colour.
                        consent.GroupDescription = consent?.GroupDescription?.ToString()?.Replace(tagToReplace, replacementTag);
                        const string tagToReplaceTargetBlank = "target=\"_blank\"";
                        const string replacementTagT = "";
                        consent.GroupDescription = consent?.GroupDescription?.ToString()?.Replace(tagToReplaceTargetBlank, replacementTagT);
                        consent.GroupDescription = consent?.GroupDescription?.ToString()?.CreateFormattedStringFromHtmlString(DescriptionFontSize, DescriptionTextColor, data["policyLinkTextColorCalculated"]?.ToString());
                    }

                    // This applies only when subgroup SDK links are enabled. One group asking for
                    // the link is enough to set ShowSDKListLink. The ids of groups that do not ask
                    // for it are recorded, so IsSdklistVisible can hide the list when the
                    // requested group is one of them.
                    if (showSDKListLinkInSubgroup) {
                        if (consent.ShowSDKListLink)
                        {
                            ShowSDKListLink = true;
                        }
                        else
                        {
                            ogIdsWithHideSdkListSetting.Add(consent.OptanonGroupId);
                        }
                    }

                    // Any IAB purpose in the list enables the vendor list link. isParentCookie
                    // turns false when a non-IAB group is the requested one and back to true when
                    // an IAB purpose is its child, so the last match in list order wins. Example:
                    // non-IAB group X followed by an IAB child of X leaves it true; the reverse
                    // order leaves it false.
                    if (consent.IsIabPurpose) {
                        showIABVendorListLink = true;
                        if (consent.Parent == RequestedOptanonGroupId) isParentCookie = true;
                    } else if (consent.OptanonGroupId == RequestedOptanonGroupId) {
                        isParentCookie = false;
                    }
                    
                    // Parent groups get a 10 unit bottom margin; children get none.
                    consent.MarginBottomParentP = consent.IsParent ? new Thickness(0, 0, 0, 10) : new Thickness(0,0,0,0);

                    var v2P = IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(IABTCFVersion.V2);
                    // Vendor counts appear only on child groups, only when the JSON's iabType
                    // equals the version 2 prefix, and only when a count is present.
                    if (data["iabType"]?.ToString() == v2P && !consent.IsParent && !string.IsNullOrEmpty(consent.VendorsCount)) {
                        consent.ShowVendorCount = true;
                    }
                    // Parent groups never enter RequestedPurposes. The one whose id matches the
                    // requested id becomes CurrentPurpose, and if it is a COOKIE or BRANCH group
                    // with first-party cookies, the SDK list link becomes eligible.
                    if(consent.IsParent)
                    {
                        if (consent.OptanonGroupId == RequestedOptanonGroupId)
                        {
                            CurrentPurpose = consent;
                            if ((consent.Type == "COOKIE" || consent.Type == "BRANCH") && consent.FirstPartyCookies.Count > 0) {
                                showSdkListLink = true;
                            }
                        }
                    }
                    else
                    {
                        // Only children of the requested group are considered for the list.
                        if (consent.Parent == RequestedOptanonGroupId)
                        {
                            // When the parent shows subgroups, COOKIE and BRANCH children are
                            // listed only if they have first-party cookies. IAB2 and IAB2V2
                            // purposes, special purposes, features and special features are listed
                            // regardless, and their cookies only make the SDK link eligible. Other
                            // types are left out.
                            if (consent.ParentShowSubgroup)
                            {
                                if (consent.Type == "COOKIE" || consent.Type == "BRANCH")
                                {
                                    if (consent.FirstPartyCookies.Count > 0) {
                                        showSdkListLink = true;
                                        RequestedPurposes.Add(consent);
                                        continue;
                                    }
                                }
                                if (consent.Type == "IAB2_PURPOSE" || consent.Type == "IAB2_SPL_PURPOSE" || consent.Type == "IAB2_FEATURE" || consent.Type == "IAB2_SPL_FEATURE")
                                {
                                    RequestedPurposes.Add(consent);
                                    if (consent.FirstPartyCookies.Count > 0) {
                                        showSdkListLink = true;
                                    }
                                }
                                else if (consent.Type == "IAB2V2_PURPOSE" || consent.Type == "IAB2V2_SPL_PURPOSE" || consent.Type == "IAB2V2_FEATURE" || consent.Type == "IAB2V2_SPL_FEATURE")
                                {
                                    RequestedPurposes.Add(consent);
                                    if (consent.FirstPartyCookies.Count > 0) {
                                        showSdkListLink = true;
                                    }
                                }
                            }
                            else
                            {
                                // Without subgroup display, only COOKIE or BRANCH children that
                                // have first-party cookies are listed.
                                if (consent.Type == "COOKIE" || consent.Type == "BRANCH")
                                {
                                    if (consent.FirstPartyCookies.Count > 0)
                                    {
                                        showSdkListLink = true;
                                        RequestedPurposes.Add(consent);
                                    }
                                }
                            }
                        }
                    }
                }

                // These flags are set only when the JSON has a groups list; otherwise they keep
                // their current values, which are false on a new model. The SDK link needs both a
                // group requesting it and an eligible group with first-party cookies, and the
                // vendor list link needs an IAB purpose with isParentCookie still true.
                ShowSDKListLinkMaster = ShowSDKListLink && showSdkListLink;
                ShowIABVendorListLink = showIABVendorListLink && isParentCookie;
                // The legal text link additionally requires the user_friendly description mode.
                ShowLegalTextLink = data["purposeDetailsDescriptionDetails"]?.ToString() == "user_friendly" && showIABVendorListLink && isParentCookie;
                // Example: if the requested id was recorded as a group that hides its SDK list,
                // the list stays hidden even when the master link is on.
                IsSdklistVisible = ShowSDKListLinkMaster && !ogIdsWithHideSdkListSetting.Contains(RequestedOptanonGroupId);
            }
        }

        internal void SetToggleProps(JObject data)
        {
            ToggleActiveColor = data["toggleActiveColorCalculated"]?.ToString();
            ToggleInactiveColor = data["toggleInactiveColorCalculated"]?.ToString();
        }

        internal void SetPurposeListItemProps(JObject data)
        {
            PurposeListItemConsentText = data["purposeListItemConsentText"]?.ToString();
            PurposeListItemTitleFontSize = data["purposeListItemTitleFontSize"]?.ToString();
            PurposeListItemTitleTextColor = data["purposeListItemTitleTextColorCalculated"]?.ToString();
            PurposeListItemAlwaysActiveLabelColor = data["purposeListItemAlwaysActiveLabelColorCalculated"]?.ToString();
            PurposeListItemAlwaysActiveLabelFontSize = data["purposeListItemAlwaysActiveLabelFontSize"]?.ToString();
            PurposeListItemAlwaysActiveLabelText = data["purposeListItemAlwaysActiveLabelText"]?.ToString();
        }

        internal void SetPurposeListItemLegIntProps(JObject data)
        {
            PurposeListItemLegitInterestText = data["purposeListItemLegitInterestText"]?.ToString();
        }

        internal void SetBottomLinksProps(JObject data)
        {
            PolicyLinkTextColor = data["policyLinkTextColorCalculated"]?.ToString();
            PolicyLinkFontSize = data["policyLinkFontSize"]?.ToString();
            PolicyLinkTextAlign = data["policyLinkTextAlign"]?.ToString();
            PurposeDetailsLinksSDKListText = (data["purposeDetailsLinksSDKListText"]?.ToString());
            PurposeDetailsLinksVendorListText = (data["purposeDetailsLinksVendorListText"]?.ToString());
            PurposeDetailsLinksFullLegalText = (data["purposeDetailsLinksFullLegalText"]?.ToString());
            // The policy link moves to the top only for the exact value top; any other or missing
            // value keeps it at the bottom.
            ShowPolicyLinkAtTop = data["purposeDetailsLinksPosition"]?.ToString() == "top";
        }

        /// <summary>
        /// Copies consent and legitimate interest states from fresh group data onto the existing
        /// CurrentPurpose and RequestedPurposes objects, matched by CustomGroupId, without
        /// rebuilding the lists. One new group can update both CurrentPurpose and a requested
        /// purpose, but within RequestedPurposes only the first match is updated. Groups with no
        /// match are ignored.
        /// </summary>
        public void UpdateConsentsUI(JArray newGroups)
        {
            var newGroupObjs = newGroups?.ToObject<List<ConsentModel>>();
            foreach (var newGroup in newGroupObjs)
            {
                if (newGroup.CustomGroupId == CurrentPurpose?.CustomGroupId)
                {
                    CurrentPurpose.UiControlState = newGroup.UiControlState;
                    CurrentPurpose.UiControlState_LI = newGroup.UiControlState_LI;
                }

                foreach (var requestedPurpose in RequestedPurposes)
                {
                    if (requestedPurpose.CustomGroupId == newGroup.CustomGroupId)
                    {
                        requestedPurpose.UiControlState = newGroup.UiControlState;
                        requestedPurpose.UiControlState_LI = newGroup.UiControlState_LI;
                        break;
                    }
                }
            }
        }

        // General Purpose Details Properties
        public string BackgroundColor { get; set; }
        /// <summary>
        /// These are plain auto-properties, so changing them after construction raises no change
        /// notification.
        /// </summary>
        public string TitleTextColor { get; set; }
        public string TitleFontSize { get; set; }
        public string TitleTextAlign { get; set; }
        public string DescriptionTextColor { get; set; }
        public string DescriptionFontSize { get; set; }
        public string DescriptionTextAlign { get; set; }
        public string RequestedOptanonGroupId { get; set; }

        // Observable Properties
        public ConsentModel CurrentPurpose
        {
            get => _currentPurpose;
            set
            {
                // Notifies only when a different object is assigned; changing fields on the
                // current object does not notify from here.
                if (_currentPurpose != value)
                {
                    _currentPurpose = value;
                    OnPropertyChanged(nameof(CurrentPurpose));
                }
            }
        }

        public ObservableCollection<ConsentModel> RequestedPurposes
        {
            get => _requestedPurposes;
            set
            {
                if (_requestedPurposes != value)
                {
                    _requestedPurposes = value;
                    OnPropertyChanged(nameof(RequestedPurposes));
                }
            }
        }

        /// <summary>
        /// Set to true during the group pass when any group requests the SDK list link, and never
        /// reset to false there.
        /// </summary>
        public bool ShowSDKListLink { get; set; }
        public bool ShouldShowLegitimateInterestToggleMaster { get; set; }

        // Toggle Properties
        public string ToggleActiveColor { get; set; }
        public string ToggleInactiveColor { get; set; }

        // Purpose ListItem Properties
        public string PurposeListItemConsentText { get; set; }
        public string PurposeListItemTitleFontSize { get; set; }
        public string PurposeListItemTitleTextColor { get; set; }
        public string PurposeListItemAlwaysActiveLabelColor { get; set; }
        public string PurposeListItemAlwaysActiveLabelFontSize { get; set; }
        public string PurposeListItemAlwaysActiveLabelText { get; set; }
        public string PurposeListItemLegitInterestText { get; set; }

        // Bottom Links Properties
        public string PolicyLinkTextColor { get; set; }
        public string PolicyLinkFontSize { get; set; }
        public string PolicyLinkTextAlign { get; set; }
        public string PurposeDetailsLinksSDKListText { get; set; }
        public string PurposeDetailsLinksVendorListText { get; set; }
        public string PurposeDetailsLinksFullLegalText { get; set; }
        public bool ShowSDKListLinkMaster { get; set; }
        public bool ShowIABVendorListLink { get; set; }
        public bool ShowLegalTextLink { get; set; }
        public bool IsSdklistVisible { get; set; }
        public bool ShowPolicyLinkAtTop { get; set; }
    }
}
