/*
 * Holds the string names of banner properties as public constants, grouped by banner element:
 * layout, background, close button, logo, title, additional description, description, policy link,
 * DPD, vendor list, and the accept-all, reject-all and preferences buttons. Code elsewhere can
 * name a property through a constant here instead of repeating the literal key. Most colour
 * properties come as three keys: one ending in Calculated, one with no suffix that the Light
 * constant names, and one ending in Dark.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using Foundation;
using System.Net.Http;
using UIKit;

using Newtonsoft.Json.Linq;

namespace SolviTro;

/// <summary>
/// The class has only public const members and so carries no state. C# copies const values into
/// each place that uses them, so a changed string here reaches another assembly only after that
/// assembly is rebuilt.
/// </summary>
public class BannerPropsConsts
{
    /// <summary>
    /// LayoutHeight is a camel-case key, while the four constants after it hold single-word or
    /// snake-case strings. LayoutFullScreen's string is "full", not a spelling of its name.
    /// </summary>
    public const string LayoutHeight = "layoutHeight";
    public const string LayoutFullScreen = "full";
    public const string LayoutOneHalf = "one_half";
    public const string LayoutTwoThird = "two_third";
    public const string LayoutOneThird = "one_third";

    /// <summary>
    /// The Calculated key is separate from the plain key that the Light constant names, so
    /// BackgroundColor and BackgroundColorLight read two different entries.
    /// </summary>
    public const string BackgroundColor = "backgroundColorCalculated";
    public const string BackgroundColorLight = "backgroundColor";
    public const string BackgroundColorDark = "backgroundColorDark";

    public const string CloseButtonBorderRadius = "closeButtonBorderRadius";

    /// <summary>
    /// BannerCloseButtonText and CloseButtonText are separate keys with different strings, and
    /// neither is an alias of the other.
    /// </summary>
    public const string BannerCloseButtonText = "bannerCloseButtonText";
    public const string CloseButtonText = "closeButtonText";
    public const string CloseButtonColor = "closeButtonColorCalculated";
    public const string CloseButtonColorLight = "closeButtonColor";
    public const string CloseButtonColorDark = "closeButtonColorDark";

    public const string CloseButtonTextColor = "closeButtonTextColorCalculated";
    public const string CloseButtonTextColorLight = "closeButtonTextColor";
    public const string CloseButtonTextColorDark = "closeButtonTextColorDark";
    public const string CloseButtonFontSize = "closeButtonFontSize";
    public const string CloseButtonShowText = "closeButtonShowText";
    public const string CloseButtonShowAsLink = "closeButtonShowAsLink";
    public const string CloseButtonShow = "closeButtonShow";



    /// <summary>
    /// The URL strings are spelled logoURL here and policyLinkURL below, while their C# names use
    /// Url.
    /// </summary>
    public const string BannerLogoAriaLabel = "bannerLogoAriaLabel";
    public const string LogoShow = "logoShow";
    public const string LogoUrl = "logoURL";

    public const string TitleShow = "titleShow";
    public const string TitleText = "titleText";
    public const string TitleTextColor = "titleTextColorCalculated";
    public const string TitleTextColorLight = "titleTextColor";
    public const string TitleTextColorDark = "titleTextColorDark";
    public const string TitleFontSize = "titleFontSize";
    public const string TitleTextAlign = "titleTextAlign";


    /// <summary>
    /// Unlike every other constant in this class, these three strings begin with a capital letter.
    /// </summary>
    public const string AdditionalDescriptionTextAfterTitle = "AfterTitle";
    public const string AdditionalDescriptionTextAfterDescription = "AfterDescription";
    public const string AdditionalDescriptionTextAfterDPD = "AfterDPD";
    /// <summary>
    /// The remaining additional-description keys follow the same pattern as the title and
    /// description groups: Show, Text, the colour trio, FontSize and TextAlign.
    /// </summary>
    public const string AdditionalDescriptionShow = "additionalDescriptionShow";
    public const string AdditionalDescriptionPlacement = "additionalDescriptionPlacement";
    public const string AdditionalDescriptionText = "additionalDescriptionText";
    public const string AdditionalDescriptionTextColor = "additionalDescriptionTextColorCalculated";
    public const string AdditionalDescriptionTextColorLight = "additionalDescriptionTextColor";
    public const string AdditionalDescriptionTextColorDark = "additionalDescriptionTextColorDark";
    public const string AdditionalDescriptionFontSize = "additionalDescriptionFontSize";
    public const string AdditionalDescriptionTextAlign = "additionalDescriptionTextAlign";

    public const string DescriptionShow = "descriptionShow";
    public const string DescriptionText = "descriptionText";
    public const string DescriptionTextColor = "descriptionTextColorCalculated";
    public const string DescriptionTextColorLight = "descriptionTextColor";
    public const string DescriptionTextColorDark = "descriptionTextColorDark";
    public const string DescriptionFontSize = "descriptionFontSize";
    public const string DescriptionTextAlign = "descriptionTextAlign";

    public const string PolicyLinkShow = "policyLinkShow";
    public const string PolicyLinkText = "policyLinkText";
    public const string PolicyLinkTextColor = "policyLinkTextColorCalculated";
    public const string PolicyLinkTextColorLight = "policyLinkTextColor";
    public const string PolicyLinkTextColorDark = "policyLinkTextColorDark";
    public const string PolicyLinkFontSize = "policyLinkFontSize";
    public const string PolicyLinkTextAlign = "policyLinkTextAlign";

    /// <summary>
    /// These accessibility label keys are kept apart from the policy link's display text and URL
    /// keys.
    /// </summary>
    public const string PolicyLinkAriaLabel = "policyLinkAriaLabel";
    public const string PcPrivacyLinkActionAriaLabel = "pcPrivacyLinkActionAriaLabel";

    public const string PolicyLinkUrl = "policyLinkURL";

    /// <summary>
    /// Unlike the text groups around them, the DPD keys have no colour, font-size or alignment
    /// entries.
    /// </summary>
    public const string DpdTitle = "dpdTitle";
    public const string DpdShow = "dpdShow";
    public const string DpdDescription = "dpdDescription";

    /// <summary>
    /// The vendor list group has text and colour keys but no font-size key.
    /// </summary>
    public const string VendorListShow = "vendorListShow";
    public const string VendorListText = "vendorListText";
    public const string VendorListTextColor = "vendorListTextColorCalculated";
    public const string VendorListTextColorLight = "vendorListTextColor";
    public const string VendorListTextColorDark = "vendorListTextColorDark";

    /// <summary>
    /// The accept-all and reject-all groups are laid out the same way: show, text, the text-colour
    /// trio, the button-colour trio, border radius and font size.
    /// </summary>
    public const string AcceptAllButtonShow = "acceptAllButtonShow";
    public const string AcceptAllButtonText = "acceptAllButtonText";
    public const string AcceptAllButtonTextColor = "acceptAllButtonTextColorCalculated";
    public const string AcceptAllButtonTextColorLight = "acceptAllButtonTextColor";
    public const string AcceptAllButtonTextColorDark = "acceptAllButtonTextColorDark";
    public const string AcceptAllButtonColor = "acceptAllButtonColorCalculated";
    public const string AcceptAllButtonColorLight = "acceptAllButtonColor";
    public const string AcceptAllButtonColorDark = "acceptAllButtonColorDark";
    public const string AcceptAllButtonBorderRadius = "acceptAllButtonBorderRadius";
    public const string AcceptAllButtonFontSize = "acceptAllButtonFontSize";

    public const string RejectAllButtonShow = "rejectAllButtonShow";
    public const string RejectAllButtonText = "rejectAllButtonText";
    public const string RejectAllButtonTextColor = "rejectAllButtonTextColorCalculated";
    public const string RejectAllButtonTextColorLight = "rejectAllButtonTextColor";
    public const string RejectAllButtonTextColorDark = "rejectAllButtonTextColorDark";
    public const string RejectAllButtonColor = "rejectAllButtonColorCalculated";
    public const string RejectAllButtonColorLight = "rejectAllButtonColor";
    public const string RejectAllButtonColorDark = "rejectAllButtonColorDark";
    public const string RejectAllButtonBorderRadius = "rejectAllButtonBorderRadius";
    public const string RejectAllButtonFontSize = "rejectAllButtonFontSize";

    /// <summary>
    /// ShowPreferencesButtonShowAsLink and PreferencesButtonShowAsLink are two distinct keys, and
    /// PreferencesButtonShowAsButton is a third, so each one names its own entry.
    /// </summary>
    public const string ShowPreferencesButtonShow = "showPreferencesButtonShow";
    public const string ShowPreferencesButtonShowAsLink = "showPreferencesButtonShowAsLink";
    public const string PreferencesButtonShowAsLink = "preferencesButtonShowAsLink";
    public const string ShowPreferencesButtonText = "showPreferencesButtonText";
    public const string ShowPreferencesButtonTextColor = "showPreferencesButtonTextColorCalculated";
    public const string ShowPreferencesButtonTextColorLight = "showPreferencesButtonTextColor";
    public const string ShowPreferencesButtonTextColorDark = "showPreferencesButtonTextColorDark";
    public const string ShowPreferencesButtonFontSize = "showPreferencesButtonFontSize";
    public const string PreferencesButtonShowAsButton = "preferencesButtonShowAsButton";
    public const string ShowPreferencesButtonColor = "showPreferencesButtonColorCalculated";
    public const string ShowPreferencesButtonColorLight = "showPreferencesButtonColor";
    public const string ShowPreferencesButtonColorDark = "showPreferencesButtonColorDark";
    public const string ShowPreferencesButtonBorderRadius = "showPreferencesButtonBorderRadius";
}
