/*
 * Turns the close-button part of a screen's SDK JSON into read-only display values, all fixed at
 * construction. Three flags choose the form: when closeButtonShow is true, exactly one of icon,
 * link and text button is true, and otherwise none is.
 */
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    /// <summary>
    /// The close button of the banner or the preference centre, from that screen's SDK data:
    /// an icon, a text button or a link.
    /// </summary>
    public class CloseButtonViewModel : ViewModelBase
    {
        public CloseButtonViewModel(JObject data)
        {
            // A missing key or null data gives false for each flag, so null data yields no button
            // and null strings.
            var show = data?["closeButtonShow"]?.ToObject<bool>() ?? false;
            var showText = data?["closeButtonShowText"]?.ToObject<bool>() ?? false;
            var showAsLink = data?["closeButtonShowAsLink"]?.ToObject<bool>() ?? false;
            CloseButtonShowAsIcon = show && !showText;
            // Example: show true, showText true and showAsLink false gives the text button only,
            // and showText false gives the icon whatever showAsLink holds.
            CloseButtonShowAsLink = show && showText && showAsLink;
            CloseButtonShowAsTextButton = show && showText && !showAsLink;
            CloseButtonText = data?["closeButtonText"]?.ToString();
            CloseButtonColor = data?["closeButtonColorCalculated"]?.ToString();
            CloseButtonTextColor = data?["closeButtonTextColorCalculated"]?.ToString();
            // The font size is kept as text and not parsed.
            CloseButtonFontSize = data?["closeButtonFontSize"]?.ToString();
            // A missing or non-integer value such as "4.5" fails to parse and leaves the radius at
            // 0.
            int.TryParse(data?["closeButtonBorderRadius"]?.ToString(), out var borderRadius);
            CloseButtonBorderRadius = borderRadius;
            DescriptionTextColor = data?["descriptionTextColorCalculated"]?.ToString();
        }

        public bool CloseButtonShowAsIcon { get; }
        public bool CloseButtonShowAsLink { get; }
        public bool CloseButtonShowAsTextButton { get; }
        public string CloseButtonText { get; }
        public string CloseButtonColor { get; }
        public string CloseButtonTextColor { get; }
        public string CloseButtonFontSize { get; }
        public int CloseButtonBorderRadius { get; }
        public string DescriptionTextColor { get; }
    }
}
