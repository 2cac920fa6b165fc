/*
 * Builds the consent banner's display state from the SDK JSON it is given, and opens the popups
 * that lead on from it. The constructor only stores the JSON, so InitialSetup must run before the
 * bindings show anything. InitialSetup turns the JSON into a BannerDataModel and then into two
 * formatted texts that share the policy link colour. The two commands build a new page and view
 * model on each tap and push it through the Mopups service. They read their data from
 * TELDANIXHelper, not from this banner's JSON.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.Helpers;
using LORRELIX.SolviTroSDK.Models;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Mopups.Services;
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    /// <summary>
    /// The consent banner: its SDK data, the formatted description texts, and the ways on to the
    /// preference centre and the vendor list.
    /// </summary>
    public class BannerViewModel : ViewModelBase
    {
        readonly JObject _dataForBanner;

        BannerDataModel _bannerData;
        public BannerDataModel BannerData
        {
            get => _bannerData;
            set => SetProperty(ref _bannerData, value);
        }

        FormattedString _descriptionTextFormatted, _additionalDescriptionTextFormatted;
        public FormattedString DescriptionTextFormatted
        {
            get => _descriptionTextFormatted;
            set => SetProperty(ref _descriptionTextFormatted, value);
        }
        public FormattedString AdditionalDescriptionTextFormatted
        {
            get => _additionalDescriptionTextFormatted;
            set => SetProperty(ref _additionalDescriptionTextFormatted, value);
        }

        public BannerViewModel(JObject dataForBanner)
        {
            _dataForBanner = dataForBanner;
        }

        public void InitialSetup()
        {
            // With no JSON, setup stops here and BannerData and both formatted texts stay null, so
            // the bound views show nothing.
            if (_dataForBanner == null)
                return;
            // BannerData has to be set first because both format calls below read their text, font
            // size and colours from it.
            BannerData = new BannerDataModel(_dataForBanner);
            DescriptionTextFormatted = FormatHtmlString.CreateFormattedStringFromHtmlString(BannerData.DescriptionText, BannerData.DescriptionFontSize, BannerData.DescriptionTextColor, BannerData.PolicyLinkTextColor);
            AdditionalDescriptionTextFormatted = FormatHtmlString.CreateFormattedStringFromHtmlString(BannerData.AdditionalDescriptionText, BannerData.AdditionalDescriptionFontSize, BannerData.AdditionalDescriptionTextColor, BannerData.PolicyLinkTextColor);
        }

        /// <summary>
        /// The device back button does not dismiss the banner: a choice must be made.
        /// </summary>
        public bool DeviceBackButtonPressed() => true;

        /// <summary>
        /// The getter creates a new Command on every read. Each tap pushes a fresh preference
        /// centre page onto the popup stack, and the banner is not popped here.
        /// </summary>
        public ICommand ShowPreferenceCenter => new Command(async () =>
        {
            var page = new Views.PreferenceCenterPage(new PreferenceCenterViewModel(TELDANIXHelper.DataForPreferenceCenter, TELDANIXHelper.DsIdInfo));
            await MopupService.Instance.PushAsync(page);
        });

        public ICommand ShowVendorList => new Command(async () =>
        {
            // This view model goes in through BindingContext, while the preference centre page
            // takes its view model through its constructor.
            var page = new Views.VendorsPage { BindingContext = new LanvaNix.ViewModels.VendorsPageViewModel(TELDANIXHelper.DataForVendorList) };
            await MopupService.Instance.PushAsync(page);
        });
    }
}
