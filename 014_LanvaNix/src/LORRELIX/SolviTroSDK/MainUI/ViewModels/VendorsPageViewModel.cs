using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using Mopups.Services;
using Newtonsoft.Json.Linq;

namespace LanvaNix.ViewModels
{
    /// <summary>
    /// The vendor list page's view model: the SDK vendor list (VendorsViewModel) with the commands
    /// the page's handlers call.
    /// </summary>
    public class VendorsPageViewModel : VendorsViewModel
    {
        public VendorsPageViewModel(JObject dataForVendors, string optanonGroupIdRequested = null)
            : base(dataForVendors, optanonGroupIdRequested)
        {
            InitialSetup();
        }

        public bool IsAllSelected => VendorsData?.IsAllSelected ?? false;

        public ICommand AllowAllCommand => AllowAllToggleCommand;

        public ICommand SearchTextChangedCommand => new Command<(string NewText, string OldText)>(text => SearchVendor(text.NewText ?? string.Empty));

        /// <summary>
        /// The SDK-filters popup is not one of this app's consent screens; the filter tap changes nothing.
        /// </summary>
        public ICommand ShowSdkFiltersPopupCommand => new Command(() => { });

        public ICommand VendorsItemCommand => VendorListTappedCommand;

        public ICommand BackCommand => new Command(async () => await MopupService.Instance.PopAsync());
    }
}
