using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.MainUI.Views;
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
        readonly JObject dataForVendors;

        public VendorsPageViewModel(JObject dataForVendors, string optanonGroupIdRequested = null)
            : base(dataForVendors, optanonGroupIdRequested)
        {
            this.dataForVendors = dataForVendors;
            InitialSetup();
        }

        public bool IsAllSelected => VendorsData?.IsAllSelected ?? false;

        public ICommand AllowAllCommand => AllowAllToggleCommand;

        public ICommand SearchTextChangedCommand => new Command<(string NewText, string OldText)>(text => SearchVendor(text.NewText ?? string.Empty));

        /// <summary>
        /// Opens the filter panel over the list's filter options; its apply refilters the IAB list.
        /// </summary>
        public ICommand ShowSdkFiltersPopupCommand => new Command(async () => await MopupService.Instance.PushAsync(
            new SdkFiltersPage(new SdkFiltersViewModel(dataForVendors, FiltersApplied, "fromVendorList"), UpdateVendorListByFilters)));

        public ICommand VendorsItemCommand => VendorListTappedCommand;

        public ICommand BackCommand => new Command(async () => await MopupService.Instance.PopAsync());
    }
}
