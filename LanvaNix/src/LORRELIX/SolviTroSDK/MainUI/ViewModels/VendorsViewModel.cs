/*
 * Drives the vendor list screen. It switches between the IAB and Google vendor lists, searches
 * them by name, applies purpose and feature filters, and sends consent toggles to TELDANIXHelper.
 * InitialSetup must run first: it builds VendorsData and the button colors from the JSON passed to
 * the constructor, then applies any filter that matches the requested group. Search, tab switch,
 * single toggle and filter changes each rebuild or walk VendorsData.FilteredVendorsList. They then
 * recompute IsAllSelected, except the allow-all toggle, which sets it directly.
 */
using MAUI_With_UI.SolviTroSDK.Helpers;
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.Models;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Input;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    public class VendorsViewModel : ViewModelBase
    {
        /// <summary>
        /// The command parameter and VendorTypeSelected are compared against these two values. Any
        /// other value matches neither branch in the methods below.
        /// </summary>
        internal const string iabVendorsType = "iabVendors";
        internal const string googleVendorsType = "googleVendors";
        private const string unselectedBackgroundColor = "#e6e6e6";
        /// <summary>
        /// This field is static, so every VendorsViewModel instance shares one JSON object.
        /// </summary>
        private static JObject _dataForVendors;
        internal String OptanonGroupIdRequested;
        private VendorsDataModel _vendorsData;
        private String _vendorTypeSelected;
        private String _backgroundColorIabVendorsButton;
        private String _textColorIabVendorsButton;
        private String _backgroundColorGoogleVendorsButton;
        private String _textColorGoogleVendorsButton;
        private Boolean _showFilterButton;
        private List<FilterOptionModel> _filtersApplied;
        private String _filterIconColor;
        /// <summary>
        /// Fallback colors that SetVendorTypeSelectedProps replaces with values from the JSON when
        /// those keys exist.
        /// </summary>
        private String selectedBackgroundColor = "#000000";
        private String selectedTextColor = "#ffffff";
        private String unselectedTextColor = "#000000";
        /// <summary>
        /// Kept so that filter updates reapply the last search text.
        /// </summary>
        internal String SearchText = "";
        public VendorsViewModel(JObject dataForVendors, String optanonGroupIdRequested)
        {
            // A null argument leaves the shared JSON from any earlier instance in place.
            if (dataForVendors != null)
            {
                _dataForVendors = dataForVendors;
            }
            OptanonGroupIdRequested = optanonGroupIdRequested;
        }
        public VendorsDataModel VendorsData
        {
            get { return _vendorsData; }
            set { _vendorsData = value; OnPropertyChanged(nameof(VendorsData)); }
        }
        public String VendorTypeSelected
        {
            get { return _vendorTypeSelected; }
            set { _vendorTypeSelected = value; OnPropertyChanged(nameof(VendorTypeSelected)); }
        }
        public String BackgroundColorIabVendorsButton
        {
            get { return _backgroundColorIabVendorsButton; }
            set { _backgroundColorIabVendorsButton = value; OnPropertyChanged(nameof(BackgroundColorIabVendorsButton)); }
        }
        public String TextColorIabVendorsButton
        {
            get { return _textColorIabVendorsButton; }
            set { _textColorIabVendorsButton = value; OnPropertyChanged(nameof(TextColorIabVendorsButton)); }
        }
        public String BackgroundColorGoogleVendorsButton
        {
            get { return _backgroundColorGoogleVendorsButton; }
            set { _backgroundColorGoogleVendorsButton = value; OnPropertyChanged(nameof(BackgroundColorGoogleVendorsButton)); }
        }
        public String TextColorGoogleVendorsButton
        {
            get { return _textColorGoogleVendorsButton; }
            set { _textColorGoogleVendorsButton = value; OnPropertyChanged(nameof(TextColorGoogleVendorsButton)); }
        }
        public Boolean ShowFilterButton
        {
            get { return _showFilterButton; }
            set { _showFilterButton = value; OnPropertyChanged(nameof(ShowFilterButton)); }
        }
        public List<FilterOptionModel> FiltersApplied
        {
            get { return _filtersApplied; }
            set { _filtersApplied = value; OnPropertyChanged(nameof(FiltersApplied)); }
        }
        public String FilterIconColor
        {
            get { return _filterIconColor; }
            set { _filterIconColor = value; OnPropertyChanged(nameof(FilterIconColor)); }
        }
        /// <summary>
        /// Does nothing when no JSON is held. The steps run in this order because
        /// SetRequestedFilters may call UpdateVendorListByFilters, which needs VendorsData, the
        /// selected colors and FiltersApplied to exist already.
        /// </summary>
        public void InitialSetup()
        {
            if (_dataForVendors != null)
            {
                // A missing key gives an empty filter list, not null.
                FiltersApplied = _dataForVendors["vendorListFilterOptions"]?.ToObject<List<FilterOptionModel>>() ?? new List<FilterOptionModel>();
                VendorsData = new VendorsDataModel(_dataForVendors);
                SetVendorTypeSelectedProps();
                SetRequestedFilters();
            }
        }
        /// <summary>
        /// Selects every filter whose own group id or parent equals the requested id. A request for
        /// group G therefore also selects filters whose Parent is G. The list is refiltered only
        /// when at least one filter matched.
        /// </summary>
        internal void SetRequestedFilters()
        {
            if (!String.IsNullOrEmpty(OptanonGroupIdRequested))
            {
                Boolean shouldFiltersChange = false;
                foreach (FilterOptionModel filter in FiltersApplied)
                {
                    if (filter.OptanonGroupId == OptanonGroupIdRequested || filter.Parent == OptanonGroupIdRequested)
                    {
                        filter.IsSelected = true;
                        shouldFiltersChange = true;
                    }
                }

                if (shouldFiltersChange)
                {
                    UpdateVendorListByFilters(FiltersApplied);
                }
            }
        }
        /// <summary>
        /// Always starts on the IAB tab, with the IAB button drawn as selected and the Google
        /// button as unselected.
        /// </summary>
        internal void SetVendorTypeSelectedProps()
        {
            VendorTypeSelected = iabVendorsType;

            selectedBackgroundColor = _dataForVendors?["savePreferencesButtonColorCalculated"]?.ToString() ?? selectedBackgroundColor;
            selectedTextColor = _dataForVendors?["savePreferencesButtonTextColorCalculated"]?.ToString() ?? selectedTextColor;
            unselectedTextColor = _dataForVendors?["listItemTitleTextColorCalculated"]?.ToString() ?? unselectedTextColor;
            BackgroundColorIabVendorsButton = selectedBackgroundColor;
            TextColorIabVendorsButton = selectedTextColor;

            BackgroundColorGoogleVendorsButton = unselectedBackgroundColor;
            TextColorGoogleVendorsButton = unselectedTextColor;
            
            // When the key is missing, the filter icon color falls back to an empty string.
            FilterIconColor = _dataForVendors?["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            ShowFilterButton = true;
        }
        /// <summary>
        /// Matches vendor names case-insensitively and keeps only vendors still marked
        /// ShouldShowVendor by the filters. Null or empty text matches every name, since
        /// Contains("") is true. For example, "acme" matches "ACME Ads".
        /// </summary>
        public void SearchVendor(String textToSearch)
        {
            SearchText = textToSearch ?? "";
            if (VendorTypeSelected == iabVendorsType)
            {
                VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(
                    VendorsData.VendorsList.Where(vendor => vendor.Name.ToLower().Contains(textToSearch?.ToLower() ?? "") && vendor.ShouldShowVendor)
                 );
            }
            else if (VendorTypeSelected == googleVendorsType)
            {
                VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(
                    VendorsData.GoogleVendorsList.Where(vendor => vendor.Name.ToLower().Contains(textToSearch?.ToLower() ?? "") && vendor.ShouldShowVendor)
                );
            }
            // The allow-all state is recomputed over the new visible list.
            ValidateAllToggleShouldChange();

        }
        public ICommand VendorListTappedCommand
        {
            get
            {
                // Each read of the property builds a new Command object.
                return new Command<String>((vendorType) =>
                {
                    OnVendorListTapped(vendorType);
                });
            }
        }
        /// <summary>
        /// Tapping the tab that is already active does nothing. A switch copies the whole list for
        /// the new tab and does not apply SearchText or ShouldShowVendor. The filter button is
        /// shown only on the IAB tab.
        /// </summary>
        internal void OnVendorListTapped(String vendorType)
        {
            if (VendorTypeSelected != vendorType)
            {
                VendorTypeSelected = vendorType;
                if (vendorType == iabVendorsType)
                {
                    BackgroundColorIabVendorsButton = selectedBackgroundColor;
                    TextColorIabVendorsButton = selectedTextColor;
                    BackgroundColorGoogleVendorsButton = unselectedBackgroundColor;
                    TextColorGoogleVendorsButton = unselectedTextColor;
                    ShowFilterButton = true;
                    VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(VendorsData.VendorsList);
                }
                else if (vendorType == googleVendorsType)
                {
                    BackgroundColorIabVendorsButton = unselectedBackgroundColor;
                    TextColorIabVendorsButton = unselectedTextColor;
                    BackgroundColorGoogleVendorsButton = selectedBackgroundColor;
                    TextColorGoogleVendorsButton = selectedTextColor;
                    ShowFilterButton = false;
                    VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(VendorsData.GoogleVendorsList);
                }
                ValidateAllToggleShouldChange();
            }
        }
        public ICommand ToggleCommand
        {
            get
            {
                return new Command(PurposeOnToggle);
            }
        }
        /// <summary>
        /// Looks up the tapped vendor by Id inside the visible list and flips its toggle there. It
        /// then stores the new value through the helper call for the active tab.
        /// </summary>
        private void PurposeOnToggle(object parameter)
        {
            var vendorSelected = parameter as VendorModel;
            if (vendorSelected != null)
            {
                var toggleChange = VendorsData.FilteredVendorsList.FirstOrDefault(vendor => vendor.Id == vendorSelected.Id);
                if (toggleChange != null)
                {
                    toggleChange.VendorConsentToggleIsOn = !toggleChange.VendorConsentToggleIsOn;
                    if (VendorTypeSelected == iabVendorsType)
                    {
                        TELDANIXHelper.UpdateConsentValueForVendor(toggleChange.Id, toggleChange.VendorConsentToggleIsOn);
                    }
                    else if (VendorTypeSelected == googleVendorsType)
                    {
                        TELDANIXHelper.UpdateConsentValueForGoogleVendor(toggleChange.Id, toggleChange.VendorConsentToggleIsOn);
                    }
                }
                // Runs even when no vendor with that Id was found.
                ValidateAllToggleShouldChange();
            }
        }
        public ICommand AllowAllToggleCommand
        {
            get
            {
                return new Command(AllowAllOnToggle);
            }
        }
        /// <summary>
        /// Flips IsAllSelected and applies the new value to every visible vendor. The helper then
        /// receives all their ids as one string.
        /// </summary>
        private void AllowAllOnToggle(object parameter)
        {
            VendorsData.IsAllSelected = !VendorsData.IsAllSelected;
            var vendorIds = new StringBuilder();
            foreach (var vendor in VendorsData.FilteredVendorsList)
            {
                vendor.VendorConsentToggleIsOn = VendorsData.IsAllSelected;
                vendorIds.Append(vendor.Id);
                vendorIds.Append(",");
            }

            if (vendorIds.Length > 0)
            {
                // For example, ids 7, 12 and 30 build "7,12,30," and this trims it to "7,12,30".
                // An empty list stays "" and is still passed on.
                vendorIds.Length--; // This line removes the last comma
            }
            if (VendorTypeSelected == iabVendorsType)
            {
                TELDANIXHelper.UpdateConsentValueForVendors(vendorIds.ToString(), VendorsData.IsAllSelected);
            }
            else if (VendorTypeSelected == googleVendorsType)
            {
                TELDANIXHelper.UpdateConsentValueForGoogleVendors(vendorIds.ToString(), VendorsData.IsAllSelected);
            }
        }
        /// <summary>
        /// True when every visible vendor is either on or has no consent toggle. An empty list
        /// gives true, because All is true over no items.
        /// </summary>
        internal void ValidateAllToggleShouldChange()
        {
            VendorsData.IsAllSelected = VendorsData.FilteredVendorsList.All(vendor => vendor.VendorConsentToggleIsOn || !vendor.ShouldShowConsentToggleForVendor);
        }

        /// <summary>
        /// Sorts each selected filter into one group using the first prefix its group id contains,
        /// checking Feature, then SpecialFeature, then Purpose, then SpecialPurpose. It then marks
        /// each IAB vendor visible if any one of its lists shares an id with the matching group.
        /// Each prefix must be non-null, since string.Contains throws on null.
        /// </summary>
        internal void UpdateVendorListByFilters(List<FilterOptionModel> filtersApplied)
        {
            FiltersApplied = filtersApplied;
            var featuresSelected = new List<int>();
            var specialFeaturesSelected = new List<int>();
            var purposesSelected = new List<int>();
            var specialPurposesSelected = new List<int>();
            // If the key is missing, every prefix stays null.
            var iabGroupsPrefixData = _dataForVendors?["IABGroupsPrefixData"]?.ToObject<IabGroupsPrefixModel>() ?? new IabGroupsPrefixModel();
            // This branch runs only when at least one filter is selected.
            if (filtersApplied.All(f => f.IsSelected == false) == false)
            {
                foreach (var filterOption in filtersApplied)
                {
                    if (filterOption.IsSelected)
                    {
                        // The order of these checks matters. A group id that contains both the
                        // Feature and the SpecialFeature prefix is counted as a feature.
                        if (filterOption.OptanonGroupId.Contains(iabGroupsPrefixData.Feature))
                        {
                            featuresSelected.Add(filterOption.KeyId);
                            continue;
                        }
                        else if (filterOption.OptanonGroupId.Contains(iabGroupsPrefixData.SpecialFeature))
                        {
                            specialFeaturesSelected.Add(filterOption.KeyId);
                            continue;
                        }
                        else if (filterOption.OptanonGroupId.Contains(iabGroupsPrefixData.Purpose))
                        {
                            purposesSelected.Add(filterOption.KeyId);
                            continue;
                        }
                        else if (filterOption.OptanonGroupId.Contains(iabGroupsPrefixData.SpecialPurpose))
                        {
                            specialPurposesSelected.Add(filterOption.KeyId);
                            continue;
                        }

                    }

                }
                // Only VendorsList is updated here; GoogleVendorsList is left as it is. The first
                // list that matches sets the vendor visible and skips the remaining checks.
                foreach (var vendor in VendorsData.VendorsList)
                {
                    if (vendor.Features.Count > 0)
                    {
                        if (vendor.Features.Any(v => featuresSelected.Contains(v)))
                        {
                            vendor.ShouldShowVendor = true;
                            continue;
                        }
                    }
                    if (vendor.Purposes.Count > 0 || vendor.LegIntPurposes.Any())
                    {
                        // Legitimate-interest purposes are matched against the same selected
                        // purpose ids. A vendor whose LegIntPurposes is [3] is shown when purpose
                        // 3 is selected.
                        if (vendor.Purposes.Any(v => purposesSelected.Contains(v)) || vendor.LegIntPurposes.Any(v => purposesSelected.Contains(v)))
                        {
                            vendor.ShouldShowVendor = true;
                            continue;
                        }
                    }
                    if (vendor.SpecialPurposes.Count > 0)
                    {
                        if (vendor.SpecialPurposes.Any(v => specialPurposesSelected.Contains(v)))
                        {
                            vendor.ShouldShowVendor = true;
                            continue;
                        }
                    }
                    if (vendor.SpecialFeatures.Count > 0)
                    {
                        if (vendor.SpecialFeatures.Any(v => specialFeaturesSelected.Contains(v)))
                        {
                            vendor.ShouldShowVendor = true;
                            continue;
                        }
                    }
                    // This is reached only when no list matched, so the vendor is hidden.
                    vendor.ShouldShowVendor = false;
                }
                // The visible list is rebuilt from the IAB list with the saved search text
                // applied.
                VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(VendorsData.VendorsList.Where(
                vendor => vendor.Name.ToLower().Contains(SearchText?.ToLower())
                && vendor.ShouldShowVendor
                ));
                // Painting the icon in the selected color marks that a filter is active.
                FilterIconColor = selectedBackgroundColor;
            }
            else
            {
                // With no filter selected, every IAB vendor is made visible again and the icon
                // color is reset.
                foreach (var vendorModel in VendorsData.VendorsList)
                {
                    vendorModel.ShouldShowVendor = true;
                }
                FilterIconColor = _dataForVendors["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
                VendorsData.FilteredVendorsList = new ObservableCollection<VendorModel>(VendorsData.VendorsList.Where(
                vendor => vendor.Name.ToLower().Contains(SearchText?.ToLower())
                ));
            }
        }
    }
}
