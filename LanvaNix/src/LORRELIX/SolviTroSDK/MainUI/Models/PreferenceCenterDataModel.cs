/*
 * Builds a bindable settings model for a consent preference screen from two JSON objects: one
 * holding layout, text, color and button settings plus a "groups" array, and an optional one
 * holding data-subject ID details. The constructor hands the settings object to setter methods,
 * and each copies its own keys into plain properties. These run in two parallel batches and then
 * one final call, so setters that read values written by others see them. SetGroupsProps turns the
 * groups array into the filtered ParentGroups collection, and UpdateConsentsUI later copies new
 * toggle states onto those same group objects by matching CustomGroupId.
 */
using Microsoft.Maui;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    /// <summary>
    /// Of the properties declared here, only ParentGroups raises a change notification. The others
    /// are auto-properties, so a view sees later changes to them only if it rebinds or reads them
    /// again.
    /// </summary>
    public class PreferenceCenterDataModel : ViewModelBase
    {
        /// <summary>
        /// Character-count thresholds used to pick a button height. Text longer than the limit gets
        /// the two-line height (70), otherwise the one-line height (42). For example, a
        /// 25-character label gets 70 at full width (25 &gt; 18) but 42 at half width (25 &gt; 30
        /// is false).
        /// </summary>
        private const int _textLenghtFullWidth = 18;
        private const int _textLenghtHalfWidth = 30;
        private const int _oneLineTextHeight = 42;
        private const int _twoLineTextHeight = 70;
        /// <summary>
        /// Backing field for ParentGroups. Every SetGroupsProps call replaces it with a fresh
        /// collection rather than clearing it.
        /// </summary>
        private ObservableCollection<ConsentModel> _parentGroups;

        public PreferenceCenterDataModel(JObject dataForPC, JObject dsIdInfo)
        {
            if (dataForPC != null)
            {
                // Each setter reads its own keys from the same JObject and writes its own
                // properties. Setters that read flags written by other setters run after them:
                // the groups and reject setters follow the first batch, and the consent
                // preferences setter runs last. A null settings object leaves every property at
                // its default: false, null or an empty layout.
                Parallel.Invoke(
                    () => SetGeneralPCProps(dataForPC),
                    () => SetLogoProps(dataForPC),
                    () => SetTitleProps(dataForPC),
                    () => SetDescriptionTextProps(dataForPC),
                    () => SetPolicyLinkProps(dataForPC),
                    () => SetSDKListProps(dataForPC),
                    () => SetConsentsProps(dataForPC),
                    () => SetVendorListProps(dataForPC),
                    () => SetAcceptAllButtonProps(dataForPC),
                    () => SetConfirmChoisesProps(dataForPC));
                // The second batch needs the first. SetGroupsProps reads
                // PurposeListItemAlwaysActiveLabelTextShow and IabType, and
                // SetRejectAllButtonProps reads AcceptAllButtonShow and AcceptAllButtonText. A
                // missing "groups" key passes null, which still yields an empty ParentGroups.
                Parallel.Invoke(
                    () => SetGroupsProps(dataForPC?["groups"]?.ToObject<JArray>()),
                    () => SetRejectAllButtonProps(dataForPC));
                // This call reads IsIAB, which only SetGroupsProps sets, and SdkListShow, so it
                // must run after both batches.
                SetConsentPreferencesTextProps(dataForPC);
            }

            // The ID details come from a separate object whose keys ("showDividerBar",
            // "titleText", "descriptionText") reuse names from the settings object without
            // touching those properties.
            if (dsIdInfo != null)
            {
                SetDsIdInfoProps(dsIdInfo);
            }
        }

        internal void SetGeneralPCProps(JObject data)
        {
            // Unlike the other string properties, a missing background color becomes an empty
            // string instead of null.
            BackgroundColor = data["backgroundColorCalculated"]?.ToString() ?? string.Empty;
            ShowDividerBar = data["showDividerBar"]?.ToObject<bool>() ?? false;
            LineBreakColor = data["lineBreakColor"]?.ToString();
            IabType = data["iabType"]?.ToString();
        }

        internal void SetLogoProps(JObject data)
        {
            PCLogoScreenReader = data["pcLogoScreenReader"]?.ToString();
            LogoShow = data["logoShow"]?.ToObject<bool>() ?? false;
            LogoURL = data["logoURL"]?.ToString();
        }

        internal void SetTitleProps(JObject data)
        {
            TitleShow = data["titleShow"]?.ToObject<bool>() ?? false;
            TitleText = data["titleText"]?.ToString();
            // A null title leaves the comparison false, so TitleShow keeps the JSON value. Only an
            // empty string forces the title hidden.
            if (TitleText?.Length <= 0)
            {
                TitleShow = false;
            }
            TitleTextColor = data["titleTextColorCalculated"]?.ToString();
            TitleFontSize = data["titleFontSize"]?.ToString();
            TitleTextAlign = data["titleTextAlign"]?.ToString();
        }

        internal void SetDescriptionTextProps(JObject data)
        {
            // Removes every exact occurrence of target="_blank" from the description markup.
            // Spacing or quote variants are left as they are.
            DescriptionText = data["descriptionText"]?.ToString().Replace("target=\"_blank\"", "");
            DescriptionShow = data["descriptionShow"]?.ToObject<bool>() ?? false;
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString();
            DescriptionFontSize = data["descriptionFontSize"]?.ToString();
            DescriptionTextAlign = data["descriptionTextAlign"]?.ToString();
        }

        internal void SetPolicyLinkProps(JObject data)
        {
            var policyLinkUrl = data["policyLinkURL"]?.ToString();
            if (policyLinkUrl != null && !policyLinkUrl.ToLower().StartsWith("http"))
            {
                PolicyLinkUrl = "https://" + data["policyLinkURL"]?.ToString();
            }
            else
            {
                PolicyLinkUrl = data["policyLinkURL"]?.ToString();
            }
            PolicyLinkShow = data["policyLinkShow"]?.ToObject<bool>() ?? false;
            PolicyLinkText = data["policyLinkText"]?.ToString();
            PolicyLinkTextColor = data["policyLinkTextColorCalculated"]?.ToString();
            PolicyLinkFontSize = data["policyLinkFontSize"]?.ToString();
            PolicyLinkTextAlign = data["policyLinkTextAlign"]?.ToString();
            PolicyLinkAriaLabel = data["policyLinkAriaLabel"]?.ToString();
        }

        internal void SetSDKListProps(JObject data)
        {
            SdkListShow = data["sdkListShow"]?.ToObject<bool>() ?? false;
            SdkListLabel = data["sdkListLabel"]?.ToString();
        }

        internal void SetConsentPreferencesTextProps(JObject data)
        {
            // Only ever sets the label flag to true. With neither IAB groups nor the SDK list it
            // stays at its default false.
            if (IsIAB || SdkListShow)
            {
                ShowManageServicesLabel = true;
            }
            SdkListManageServicesLabel = data["sdkListManageServicesLabel"]?.ToString();
            PurposeListTitleShow = data["purposeListTitleShow"]?.ToObject<bool>() ?? false;
            PurposeListTitleText = data["purposeListTitleText"]?.ToString();
            PurposeListTitleTextColor = data["purposeListTitleTextColorCalculated"]?.ToString();
            PurposeListTitleFontSize = data["purposeListTitleFontSize"]?.ToString();
            PurposeListTitleAlign = data["purposeListTitleAlign"]?.ToString();
        }

        internal void SetVendorListProps(JObject data)
        {
            GeneralVendorListTitle = data["generalVendorListTitle"]?.ToString();
            GeneralVendorListTextColor = data["generalVendorListTextColorCalculated"]?.ToString();
            GeneralVendorListTitleFontSize = data["generalVendorListTitleFontSize"]?.ToString();
        }

        /// <summary>
        /// Rebuilds ParentGroups from the groups array. Only items with IsParent are considered,
        /// and of those only ones passing the type rules below are kept, in their array order. Each
        /// kept group also gets its always-active label, column split and vendor-count flag set
        /// here.
        /// </summary>
        internal void SetGroupsProps(JArray data)
        {
            ParentGroups = new ObservableCollection<ConsentModel>();
            var consentList = data?.ToObject<List<ConsentModel>>();
            if (consentList != null)
            {
                foreach (var branch in consentList.Where(item => item.IsParent))
                {
                    var groupsToShow = false;
                    // Kept: a BRANCH with children, any type other than COOKIE or BRANCH, or a
                    // COOKIE with first-party cookies or children. Dropped: a BRANCH with no
                    // children, and a COOKIE with neither.
                    if (branch.Type == "BRANCH" && branch.ChildernCount > 0)
                    {
                        groupsToShow = true;
                    }
                    else if ((branch.Type != "COOKIE" && branch.Type != "BRANCH") || (branch.Type == "COOKIE" && branch.FirstPartyCookies.Count > 0))
                    {
                        groupsToShow = true;
                    }
                    else if (branch.Type == "COOKIE" && branch.ChildernCount > 0)
                    {
                        groupsToShow = true;
                    }

                    if (groupsToShow)
                    {
                        branch.UiControlState = branch.UiControlState;
                        branch.UiControlState_LI = branch.UiControlState_LI;
                        // Needs PurposeListItemAlwaysActiveLabelTextShow, which comes from
                        // SetConsentsProps in the earlier batch. A read-only group shows the label
                        // only when the global switch is on.
                        branch.ShowAlwaysActiveLabel = branch.IsReadOnly && PurposeListItemAlwaysActiveLabelTextShow;

                        // The label column is widened when the always-active label shows: a
                        // 0.6/0.4 star split instead of 0.75/0.25.
                        if (branch.ShowAlwaysActiveLabel)
                        {
                            branch.GridFirstHalf = new GridLength(0.6, GridUnitType.Star);
                            branch.GridSecondHalf = new GridLength(0.4, GridUnitType.Star);
                        }
                        else
                        {
                            branch.GridFirstHalf = new GridLength(0.75, GridUnitType.Star);
                            branch.GridSecondHalf = new GridLength(0.25, GridUnitType.Star);
                        }
                        // IsIAB becomes true once any kept group is an IAB purpose and is never
                        // reset to false here.
                        if (branch.IsIabPurpose)
                        {
                            IsIAB = true;
                        }
                        // Vendor counts show only for the IAB2V2 type and only when the group
                        // carries a non-empty count. IabType comes from SetGeneralPCProps in the
                        // first batch.
                        if (IabType == "IAB2V2" && !string.IsNullOrEmpty(branch.VendorsCount))
                        {
                            branch.ShowVendorCount = true;
                        }
                        ParentGroups.Add(branch);
                    }
                }
            }
        }

        internal void SetAcceptAllButtonProps(JObject data)
        {
            AcceptAllButtonShow = data["acceptAllButtonShow"]?.ToObject<bool>() ?? false;
            AcceptAllButtonText = data["acceptAllButtonText"]?.ToString();
            AcceptAllButtonTextColor = data["acceptAllButtonTextColorCalculated"]?.ToString();
            AcceptAllButtonColor = data["acceptAllButtonColorCalculated"]?.ToString();
            AcceptAllButtonBorderRadius = data["acceptAllButtonBorderRadius"]?.ToString();
            // A hidden button gets a zero-size auto column, and a shown one takes one star share
            // of the row.
            AcceptButtonGridSize = AcceptAllButtonShow ? new GridLength(1, GridUnitType.Star) : new GridLength(0, GridUnitType.Auto);
            // This full-width height is provisional. SetRejectAllButtonProps recomputes
            // AcceptAllButtonCustomHeight once it knows whether both buttons share the row.
            AcceptAllButtonCustomHeight = AcceptAllButtonText?.Length > _textLenghtFullWidth ? _twoLineTextHeight : _oneLineTextHeight;
        }

        internal void SetRejectAllButtonProps(JObject data)
        {
            RejectAllButtonShow = data["rejectAllButtonShow"]?.ToObject<bool>() ?? false;
            RejectAllButtonText = data["rejectAllButtonText"]?.ToString();
            RejectAllButtonTextColor = data["rejectAllButtonTextColorCalculated"]?.ToString();
            RejectAllButtonColor = data["rejectAllButtonColorCalculated"]?.ToString();
            RejectAllButtonBorderRadius = data["rejectAllButtonBorderRadius"]?.ToString();

            // When both buttons show, each is measured against the 30-character half-width limit.
            // Otherwise both use the 18-character limit. For example, a 20-character accept label
            // gives 42 beside a reject button but 70 alone. A null text compares false and gets
            // 42.
            if (RejectAllButtonShow && AcceptAllButtonShow)
            {
                RejectAllButtonCustomHeight = RejectAllButtonText?.Length > _textLenghtHalfWidth ? _twoLineTextHeight : _oneLineTextHeight;
                AcceptAllButtonCustomHeight = AcceptAllButtonText?.Length > _textLenghtHalfWidth ? _twoLineTextHeight : _oneLineTextHeight;
            }
            else
            {
                RejectAllButtonCustomHeight = RejectAllButtonText?.Length > _textLenghtFullWidth ? _twoLineTextHeight : _oneLineTextHeight;
                AcceptAllButtonCustomHeight = AcceptAllButtonText?.Length > _textLenghtFullWidth ? _twoLineTextHeight : _oneLineTextHeight;
            }
            RejectButtonGridSize = RejectAllButtonShow ? new GridLength(1, GridUnitType.Star) : new GridLength(0, GridUnitType.Auto);
        }

        internal void SetConfirmChoisesProps(JObject data)
        {
            SavePreferencesButtonText = data["savePreferencesButtonText"]?.ToString();
            SavePreferencesButtonTextColor = data["savePreferencesButtonTextColorCalculated"]?.ToString();
            SavePreferencesButtonColor = data["savePreferencesButtonColorCalculated"]?.ToString();
            SavePreferencesButtonFontSize = data["savePreferencesButtonFontSize"]?.ToString();
            SavePreferencesButtonBorderRadius = data["savePreferencesButtonBorderRadius"]?.ToString();
            // Always uses the full-width limit, since this button's height does not depend on the
            // other buttons being shown.
            ConfirmMyChoisesButtonCustomHeight = SavePreferencesButtonText?.Length > _textLenghtFullWidth ? _twoLineTextHeight : _oneLineTextHeight;
        }

        internal void SetConsentsProps(JObject data)
        {
            PurposeListItemTitleFontSize = data["purposeListItemTitleFontSize"]?.ToString();
            PurposeListItemTitleTextColor = data["purposeListItemTitleTextColorCalculated"]?.ToString();
            // Read by SetGroupsProps, which is why this setter runs in the first batch.
            PurposeListItemAlwaysActiveLabelTextShow = data["purposeListItemAlwaysActiveLabelTextShow"]?.ToObject<bool>() ?? false;
            PurposeListItemAlwaysActiveLabelText = data["purposeListItemAlwaysActiveLabelText"]?.ToString();
            PurposeListItemAlwaysActiveLabelColor = data["purposeListItemAlwaysActiveLabelColorCalculated"]?.ToString();
            PurposeListItemAlwaysActiveLabelFontSize = data["purposeListItemAlwaysActiveLabelFontSize"]?.ToString();
            ToggleActiveColor = data["toggleActiveColorCalculated"]?.ToString();
            ToggleInactiveColor = data["toggleInactiveColorCalculated"]?.ToString();
        }
        internal void SetDsIdInfoProps(JObject data)
        {
            // Every flag defaults to false when its key is absent, so a missing "show" hides the
            // ID details.
            DsIdDetailsShow = data["show"]?.ToObject<bool>() ?? false;
            DsIdDetailsShowDividerBar = data["showDividerBar"]?.ToObject<bool>() ?? false;
            DsIdDetailsShowDescription = data["showDescription"]?.ToObject<bool>() ?? false;
            DsIdDetailsShowTimestamp = data["showTimestamp"]?.ToObject<bool>() ?? false;
            DsIdDetailsShowNonConsent = data["showNonConsent"]?.ToObject<bool>() ?? false;
            DsIdDetailsTitleText = data["titleText"]?.ToString();
            DsIdDetailsNotYetConsentedText = data["notYetConsentedText"]?.ToString();
            DsIdDetailsTimestampTitleText = data["timestampTitleText"]?.ToString();
            DsIdDetailsDescriptionText = data["descriptionText"]?.ToString();
            DsIdDetailsTimestampValue = data["timestampValue"]?.ToString();
            DsIdDetailsDsIdValue = data["dsidValue"]?.ToString();
        }

        /// <summary>
        /// Copies the two toggle states from each incoming group onto the ParentGroups entry with
        /// the same CustomGroupId. It changes the existing objects in place, so ParentGroups raises
        /// no change notification. Incoming groups with no match are ignored, and existing groups
        /// missing from the input keep their state. The search is linear for each incoming group
        /// and stops at the first match.
        /// </summary>
        public void UpdateConsentsUI(JArray newGroups)
        {
            var consentList = newGroups?.ToObject<List<ConsentModel>>();

            foreach (var branchNewState in consentList)
            {
                foreach (var branchState in ParentGroups)
                {
                    if (branchState.CustomGroupId == branchNewState.CustomGroupId)
                    {
                        branchState.UiControlState = branchNewState.UiControlState;
                        branchState.UiControlState_LI = branchNewState.UiControlState_LI;
                        break;
                    }
                }
            }
        }

        public string BackgroundColor { get; set; }
        public bool ShouldShowHeader { get; set; }
        public bool ShowDividerBar { get; set; }
        public string LineBreakColor { get; set; }

        /// <summary>
        /// Written only by SetGroupsProps and read by SetConsentPreferencesTextProps.
        /// </summary>
        public bool IsIAB { get; set; }
        public string IabType { get; set; }

        public string PCLogoScreenReader { get; set; }
        public bool LogoShow { get; set; }
        public string LogoURL { get; set; }

        public bool TitleShow { get; set; }
        public string TitleText { get; set; }
        public string TitleTextColor { get; set; }
        public string TitleFontSize { get; set; }
        public string TitleTextAlign { get; set; }

        public bool DescriptionShow { get; set; }
        public string DescriptionText { get; set; }
        public string DescriptionTextColor { get; set; }
        public string DescriptionFontSize { get; set; }
        public string DescriptionTextAlign { get; set; }

        public bool PolicyLinkShow { get; set; }
        public string PolicyLinkText { get; set; }
        public string PolicyLinkUrl { get; set; }
        public string PolicyLinkTextColor { get; set; }
        public string PolicyLinkFontSize { get; set; }
        public string PolicyLinkTextAlign { get; set; }
        public string PolicyLinkAriaLabel { get; set; }

        public bool ShowManageServicesLabel { get; set; }
        public string SdkListManageServicesLabel { get; set; }
        public bool PurposeListTitleShow { get; set; }
        public string PurposeListTitleText { get; set; }
        public string PurposeListTitleTextColor { get; set; }
        public string PurposeListTitleFontSize { get; set; }
        public string PurposeListTitleAlign { get; set; }

        public bool SdkListShow { get; set; }
        public string SdkListLabel { get; set; }

        public string GeneralVendorListTitle { get; set; }
        public string GeneralVendorListTextColor { get; set; }
        public string GeneralVendorListTitleFontSize { get; set; }

        public bool AcceptAllButtonShow { get; set; }
        public string AcceptAllButtonText { get; set; }
        public string AcceptAllButtonTextColor { get; set; }
        public string AcceptAllButtonColor { get; set; }
        public string AcceptAllButtonBorderRadius { get; set; }
        /// <summary>
        /// Height value of 42 or 70, chosen from the label length as described at the thresholds
        /// above.
        /// </summary>
        public int AcceptAllButtonCustomHeight { get; set; }
        public GridLength AcceptButtonGridSize { get; set; }

        public bool RejectAllButtonShow { get; set; }
        public string RejectAllButtonText { get; set; }
        public string RejectAllButtonTextColor { get; set; }
        public string RejectAllButtonColor { get; set; }
        public string RejectAllButtonBorderRadius { get; set; }
        public int RejectAllButtonCustomHeight { get; set; }
        public GridLength RejectButtonGridSize { get; set; }

        public string SavePreferencesButtonText { get; set; }
        public string SavePreferencesButtonTextColor { get; set; }
        public string SavePreferencesButtonColor { get; set; }
        public string SavePreferencesButtonFontSize { get; set; }
        public string SavePreferencesButtonBorderRadius { get; set; }
        public int ConfirmMyChoisesButtonCustomHeight { get; set; }

        public string PurposeListItemTitleTextColor { get; set; }
        public string PurposeListItemTitleFontSize { get; set; }
        public bool PurposeListItemAlwaysActiveLabelTextShow { get; set; }
        public string PurposeListItemAlwaysActiveLabelText { get; set; }
        public string PurposeListItemAlwaysActiveLabelColor { get; set; }
        public string PurposeListItemAlwaysActiveLabelFontSize { get; set; }
        public string ToggleActiveColor { get; set; }
        public string ToggleInactiveColor { get; set; }

        /// <summary>
        /// Assigning the same collection instance raises no notification. Because SetGroupsProps
        /// always assigns a new one, every call to it notifies.
        /// </summary>
        public ObservableCollection<ConsentModel> ParentGroups
        {
            get { return _parentGroups; }
            set
            {
                if (_parentGroups != value)
                {
                    _parentGroups = value;
                    OnPropertyChanged(nameof(ParentGroups));
                }
            }
        }

        /// <summary>
        /// Filled from the second constructor argument. All of these stay false or null when that
        /// argument is null.
        /// </summary>
        public bool DsIdDetailsShow { get; set; }
        public bool DsIdDetailsShowDividerBar { get; set; }
        public bool DsIdDetailsShowDescription { get; set; }
        public bool DsIdDetailsShowTimestamp { get; set; }
        public bool DsIdDetailsShowNonConsent { get; set; }
        public string DsIdDetailsTitleText { get; set; }
        public string DsIdDetailsNotYetConsentedText { get; set; }
        public string DsIdDetailsTimestampTitleText { get; set; }
        public string DsIdDetailsDescriptionText { get; set; }
        public string DsIdDetailsTimestampValue { get; set; }
        public string DsIdDetailsDsIdValue { get; set; }
    }
}
