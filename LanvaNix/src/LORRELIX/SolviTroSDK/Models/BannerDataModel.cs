/*
 * Flattens one JSON object of banner settings into bindable properties: layout rows and
 * background, then logo, title, description, additional description, policy link, DPD block,
 * vendor list link and the three action buttons. The constructor calls one setter per section, and
 * each setter reads only its own keys. Missing keys give false for flags and null for most texts.
 * BackgroundColor and the layout fall back to an empty string and the full-height layout. Some
 * visibility flags are derived from two inputs, so the view can bind each element directly.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.Models
{
    public class BannerDataModel
    {
        #region Properties

        /// <summary>
        /// Color values are kept as the strings read from the *Calculated keys; no conversion to a
        /// Color happens here.
        /// </summary>
        public string BackgroundColor { get; set; }
        public string FullSizeBackgroundColor { get; set; }
        /// <summary>
        /// Heights of the two grid rows: the second row is the banner's, and the first takes the
        /// remaining space.
        /// </summary>
        public GridLength LayoutHeightFirstHalf { get; set; }
        public GridLength LayoutHeightSecondHalf { get; set; }
        public bool IsFullScreen { get; set; }

        public string BannerLogoAriaLabel { get; set; }
        public bool LogoShow { get; set; }
        public string LogoURL { get; set; }

        public bool TitleShow { get; set; }
        public string TitleText { get; set; }
        public string TitleTextColor { get; set; }
        public string TitleFontSize { get; set; }
        public string TitleTextAlign { get; set; }

        public bool ShowAdditionalDescAfterTitle { get; set; }
        public bool AdditionalDescriptionShow { get; set; }
        public string AdditionalDescriptionPlacement { get; set; }
        public string AdditionalDescriptionText { get; set; }
        public string AdditionalDescriptionTextColor { get; set; }
        public string AdditionalDescriptionFontSize { get; set; }
        public string AdditionalDescriptionTextAlign { get; set; }

        public bool DescriptionShow { get; set; }
        public string DescriptionText { get; set; }
        public string DescriptionTextColor { get; set; }
        public string DescriptionFontSize { get; set; }
        public string DescriptionTextAlign { get; set; }

        public bool PolicyLinkShow { get; set; }
        public string PolicyLinkText { get; set; }
        public string PolicyLinkTextColor { get; set; }
        public string PolicyLinkFontSize { get; set; }
        public string PolicyLinkTextAlign { get; set; }
        public string PolicyLinkAriaLabel { get; set; }
        public string PolicyLinkUrl { get; set; }
        public bool ShowAdditionalDescAfterDescription { get; set; }

        public string DpdTitle { get; set; }
        public bool DpdShow { get; set; }
        public string DpdDescription { get; set; }
        public bool ShowAdditionalDescAfterDPD { get; set; }

        public bool VendorListShow { get; set; }
        public string VendorListText { get; set; }
        public string VendorListTextColor { get; set; }

        public bool AcceptAllButtonShow { get; set; }
        public string AcceptAllButtonText { get; set; }
        public string AcceptAllButtonTextColor { get; set; }
        public string AcceptAllButtonColor { get; set; }
        public string AcceptAllButtonBorderRadius { get; set; }
        public string AcceptAllButtonFontSize { get; set; }

        public bool RejectAllButtonShow { get; set; }
        public string RejectAllButtonText { get; set; }
        public string RejectAllButtonTextColor { get; set; }
        public string RejectAllButtonColor { get; set; }
        public string RejectAllButtonBorderRadius { get; set; }
        public string RejectAllButtonFontSize { get; set; }

        public bool PreferencesButtonShowAsLink { get; set; }
        public string ShowPreferencesButtonText { get; set; }
        public string ShowPreferencesButtonTextColor { get; set; }
        public string ShowPreferencesButtonFontSize { get; set; }
        public bool PreferencesButtonShowAsButton { get; set; }
        public string ShowPreferencesButtonColor { get; set; }
        public string ShowPreferencesButtonBorderRadius { get; set; }

        #endregion
        /// <summary>
        /// With null data no setter runs, so flags stay false and strings stay null.
        /// </summary>
        public BannerDataModel(JObject dataForBanner)
        {
            if(dataForBanner != null)
            {
                SetGeneralBannerProps(dataForBanner);
                SetLogoProps(dataForBanner);
                SetTitleProps(dataForBanner);
                SetDescriptionTextProps(dataForBanner);
                SetAdditionalDescrProps(dataForBanner);
                SetPolicyLinkProps(dataForBanner);
                SetDPDProps(dataForBanner);
                SetVendorListProps(dataForBanner);
                SetAcceptAllProps(dataForBanner);
                SetRejectAllProps(dataForBanner);
                SetPCButtonProps(dataForBanner);
            }
        }

        #region Banner Props

        internal void SetGeneralBannerProps(JObject data)
        {
            // Set before the switch because the full-height cases copy it into
            // FullSizeBackgroundColor.
            BackgroundColor = data["backgroundColorCalculated"]?.ToString() ?? string.Empty;
            string layoutHeight = data["layoutHeight"]?.ToString() ?? string.Empty;
            // Matching is exact and case-sensitive; a missing key gives an empty string, which
            // falls to the default case.
            switch (layoutHeight)
            {
                // Full height: the first row collapses to zero pixels, the banner row takes all
                // the star space, and FullSizeBackgroundColor copies the banner color.
                case "full":
                    IsFullScreen = true;
                    LayoutHeightFirstHalf = new GridLength(0, GridUnitType.Absolute);
                    LayoutHeightSecondHalf = new GridLength(1, GridUnitType.Star);
                    FullSizeBackgroundColor = BackgroundColor;
                    break;
                // Equal 1:1 shares, so the banner row fills half the height and
                // FullSizeBackgroundColor is the transparent color's string form.
                case "one_half":
                    IsFullScreen = false;
                    LayoutHeightFirstHalf = new GridLength(1, GridUnitType.Star);
                    LayoutHeightSecondHalf = new GridLength(1, GridUnitType.Star);
                    FullSizeBackgroundColor = Colors.Transparent.ToString();
                    break;
                // The rows split 1:2, so the banner row gets 2 of 3 star parts.
                case "two_third":
                    IsFullScreen = false;
                    LayoutHeightFirstHalf = new GridLength(1, GridUnitType.Star);
                    LayoutHeightSecondHalf = new GridLength(2, GridUnitType.Star);
                    FullSizeBackgroundColor = Colors.Transparent.ToString();
                    break;
                // Mirror of two_third: the 2:1 split gives the banner row 1 of 3 parts.
                case "one_third":
                    IsFullScreen = false;
                    LayoutHeightFirstHalf = new GridLength(2, GridUnitType.Star);
                    LayoutHeightSecondHalf =  new GridLength(1, GridUnitType.Star);
                    FullSizeBackgroundColor = Colors.Transparent.ToString();
                    break;
                // Unknown or missing values are treated exactly like "full".
                default:
                    IsFullScreen = true;
                    LayoutHeightFirstHalf = new GridLength(0, GridUnitType.Absolute);
                    LayoutHeightSecondHalf = new GridLength(1, GridUnitType.Star);
                    FullSizeBackgroundColor = BackgroundColor;
                    break;
            }
        }

        internal void SetLogoProps(JObject data)
        {
            BannerLogoAriaLabel = data["bannerLogoAriaLabel"]?.ToString();
            // Flags use ToObject<bool> with false when the key is missing, and the same pattern
            // repeats in every section below.
            LogoShow = data["logoShow"]?.ToObject<bool>() ?? false;
            LogoURL = data["logoURL"]?.ToString();
        }

        internal void SetTitleProps(JObject data)
        {
            TitleShow = data["titleShow"]?.ToObject<bool>() ?? false;
            TitleText = data["titleText"]?.ToString();
            // Only an empty string hides the title: with a null TitleText the lifted comparison is
            // false, so the titleShow value stands.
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
            // Removes the exact text target="_blank", double quotes included, from the HTML, so
            // links lose that attribute; other spellings are left alone. A missing key leaves
            // null, because ?. skips the Replace as well.
            DescriptionText = data["descriptionText"]?.ToString().Replace("target=\"_blank\"", "");
            DescriptionShow = data["descriptionShow"]?.ToObject<bool>() ?? false;
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString();
            DescriptionFontSize = data["descriptionFontSize"]?.ToString();
            DescriptionTextAlign = data["descriptionTextAlign"]?.ToString();
        }

        internal void SetAdditionalDescrProps(JObject data)
        {
            // Placement is compared case-sensitively with three fixed values, so at most one After
            // flag is true. None is true when the section is hidden or the placement is null or
            // any other value.
            AdditionalDescriptionPlacement = data["additionalDescriptionPlacement"]?.ToString();
            var additionalDescriptionShow = data["additionalDescriptionShow"]?.ToObject<bool>() ?? false;
            ShowAdditionalDescAfterTitle = additionalDescriptionShow && AdditionalDescriptionPlacement == "AfterTitle";
            ShowAdditionalDescAfterDescription = additionalDescriptionShow && AdditionalDescriptionPlacement == "AfterDescription";
            ShowAdditionalDescAfterDPD = additionalDescriptionShow && AdditionalDescriptionPlacement == "AfterDPD";
            // Reads the same key again, so it always equals additionalDescriptionShow above.
            AdditionalDescriptionShow = data["additionalDescriptionShow"]?.ToObject<bool>() ?? false;
            AdditionalDescriptionTextColor = data["additionalDescriptionTextColorCalculated"]?.ToString();
            AdditionalDescriptionFontSize = data["additionalDescriptionFontSize"]?.ToString();
            AdditionalDescriptionTextAlign = data["additionalDescriptionTextAlign"]?.ToString();
            // Same target="_blank" removal and null handling as the description text.
            AdditionalDescriptionText = data["additionalDescriptionText"]?.ToString().Replace("target=\"_blank\"", "");
        }

        internal void SetPolicyLinkProps(JObject data)
        {
            var policyLinkUrl = data["policyLinkURL"]?.ToString();
            if (policyLinkUrl != null && !policyLinkUrl.ToLower().StartsWith("http"))
            {
                // Reads the key again rather than reusing policyLinkUrl; the value is the same.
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

        internal void SetDPDProps(JObject data)
        {
            DpdTitle = data["dpdTitle"]?.ToString();
            DpdShow = data["dpdShow"]?.ToObject<bool>() ?? false;
            DpdDescription = data["dpdDescription"]?.ToString();
        }

        internal void SetVendorListProps(JObject data)
        {
            VendorListShow = data["vendorListShow"]?.ToObject<bool>() ?? false;
            VendorListText = data["vendorListText"]?.ToString();
            VendorListTextColor = data["vendorListTextColorCalculated"]?.ToString();
        }

        internal void SetAcceptAllProps(JObject data)
        {
            // Border radius and font size stay as the strings received; nothing here parses them,
            // and the reject-all section does the same.
            AcceptAllButtonShow = data["acceptAllButtonShow"]?.ToObject<bool>() ?? false;
            AcceptAllButtonText = data["acceptAllButtonText"]?.ToString();
            AcceptAllButtonTextColor = data["acceptAllButtonTextColorCalculated"]?.ToString();
            AcceptAllButtonColor = data["acceptAllButtonColorCalculated"]?.ToString();
            AcceptAllButtonBorderRadius = data["acceptAllButtonBorderRadius"]?.ToString();
            AcceptAllButtonFontSize = data["acceptAllButtonFontSize"]?.ToString();
        }

        internal void SetRejectAllProps(JObject data)
        {
            RejectAllButtonShow = data["rejectAllButtonShow"]?.ToObject<bool>() ?? false;
            RejectAllButtonText = data["rejectAllButtonText"]?.ToString();
            RejectAllButtonTextColor = data["rejectAllButtonTextColorCalculated"]?.ToString();
            RejectAllButtonColor = data["rejectAllButtonColorCalculated"]?.ToString();
            RejectAllButtonBorderRadius = data["rejectAllButtonBorderRadius"]?.ToString();
            RejectAllButtonFontSize = data["rejectAllButtonFontSize"]?.ToString();
        }

        internal void SetPCButtonProps(JObject data)
        {
            var showPreferencesButtonShow = data["showPreferencesButtonShow"]?.ToObject<bool>() ?? false;
            var showPreferencesButtonShowAsLink = data["showPreferencesButtonShowAsLink"]?.ToObject<bool>() ?? false;
            // Reduces two flags to mutually exclusive link and button modes: show false gives
            // neither, show true with asLink true gives the link, and show true with asLink false
            // gives the button.
            PreferencesButtonShowAsLink = !showPreferencesButtonShow ? false : showPreferencesButtonShowAsLink;
            PreferencesButtonShowAsButton = showPreferencesButtonShow && !showPreferencesButtonShowAsLink;
            // Text and styling are read in every mode, even when neither mode is shown.
            ShowPreferencesButtonText = data["showPreferencesButtonText"]?.ToString();
            ShowPreferencesButtonTextColor = data["showPreferencesButtonTextColorCalculated"]?.ToString();
            ShowPreferencesButtonFontSize = data["showPreferencesButtonFontSize"]?.ToString();
            ShowPreferencesButtonColor = data["showPreferencesButtonColorCalculated"]?.ToString();
            ShowPreferencesButtonBorderRadius = data["showPreferencesButtonBorderRadius"]?.ToString();
        }

        #endregion
    }
}
