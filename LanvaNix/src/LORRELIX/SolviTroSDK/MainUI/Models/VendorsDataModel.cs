/*
 * Builds the state of a vendor list screen from one JSON object: colors and texts, a sorted list
 * of non-Google vendors plus a filtered copy, a sorted list of Google vendors, and a flag for the
 * all-consent control. The two master lists live in static fields, so every instance shares them
 * and they outlast the instance that built them. The static RestartVendorListValues flag decides
 * whether the lists are rebuilt from the JSON or copied from the previous ones. Because of the
 * constructor's call order, the non-Google step reads the flag before the Google step clears it.
 */
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class VendorsDataModel : ViewModelBase
    {
        #region Properties

        public string BackgroundColor { get; set; }
        public bool ShowNavBar { get; set; }
        public string DescriptionTextColor { get; set; }
        public bool ShowBackButton { get; set; }
        public string IabType { get; set; }
        public string LanguageFromCulture { get; set; }
        public string LineBreakColor { get; set; }
        public string ToggleActiveColor { get; set; }
        public string ToggleInactiveColor { get; set; }
        public string ListItemTitleTextColor { get; set; }
        public string VendorListPageHeaderTitle { get; set; }
        public string IabVendorsText { get; set; }
        public string GoogleVendorsText { get; set; }
        public string SearchBarPlaceholderText { get; set; }   
        public string VendorListAllowAllConsentText { get; set; }

        /// <summary>
        /// Starts true, so the first model parses fresh lists; SetGoogleVendorsListProps sets it to
        /// false, and nothing in this class sets it back to true.
        /// </summary>
        public static bool RestartVendorListValues = true;


        private bool _isAllSelected;
        public bool IsAllSelected
        {
            get => _isAllSelected;
            set
            {
                if (_isAllSelected != value)
                {
                    _isAllSelected = value;
                    OnPropertyChanged(nameof(IsAllSelected));
                }
            }
        }

        private bool _showVendorsTypeMenu;
        public bool ShowVendorsTypeMenu
        {
            get => _showVendorsTypeMenu;
            set
            {
                if (_showVendorsTypeMenu != value)
                {
                    _showVendorsTypeMenu = value;
                    OnPropertyChanged(nameof(ShowVendorsTypeMenu));
                }
            }
        }
        /// <summary>
        /// Static, so VendorsList reads and writes a single list that all instances share.
        /// </summary>
        private static ObservableCollection<VendorModel> _vendorsList;
        public ObservableCollection<VendorModel> VendorsList
        {
            get => _vendorsList;
            set
            {
                if (_vendorsList != value)
                {
                    _vendorsList = value;
                    OnPropertyChanged(nameof(VendorsList));
                }
            }
        }

        private static ObservableCollection<VendorModel> _googleVendorsList;
        public ObservableCollection<VendorModel> GoogleVendorsList
        {
            get => _googleVendorsList;
            set
            {
                if (_googleVendorsList != value)
                {
                    _googleVendorsList = value;
                    OnPropertyChanged(nameof(GoogleVendorsList));
                }
            }
        }

        /// <summary>
        /// Per instance, unlike the two static master lists.
        /// </summary>
        private ObservableCollection<VendorModel> _filteredVendorsList;
        public ObservableCollection<VendorModel> FilteredVendorsList
        {
            get => _filteredVendorsList;
            set
            {
                if (_filteredVendorsList != value)
                {
                    _filteredVendorsList = value;
                    OnPropertyChanged(nameof(FilteredVendorsList));
                }
            }
        }
        #endregion
        /// <summary>
        /// With null data nothing is set: FilteredVendorsList stays null, while VendorsList and
        /// GoogleVendorsList still return whatever an earlier instance stored. The IAB step must
        /// run before the Google step, because the Google step clears RestartVendorListValues.
        /// </summary>
        public VendorsDataModel(JObject vendorsData)
        {
            if(vendorsData != null)
            {
                SetGeneralVendorsProps(vendorsData);
                SetHeadersAndSearchVendorsProps(vendorsData);
                SetIabVendorsListProps(vendorsData);
                SetGoogleVendorsListProps(vendorsData);
            }
            
        }

        internal void SetGeneralVendorsProps(JObject data)
        {
            BackgroundColor = data["vendorListBackgroundColorCalculated"]?.ToString() ?? string.Empty;
            ShowNavBar = true;
            ShowBackButton = true;
            DescriptionTextColor = data["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            IabType = data["iabType"]?.ToString() ?? string.Empty;
            LanguageFromCulture = data["languageFromCulture"]?.ToString() ?? string.Empty;
            LineBreakColor = data["lineBreakColor"]?.ToString() ?? string.Empty;
            ToggleActiveColor = data["toggleActiveColorCalculated"]?.ToString() ?? string.Empty;
            ToggleInactiveColor = data["toggleInactiveColorCalculated"]?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Only the placeholder text falls back to an empty string; the other four stay null when
        /// their keys are missing.
        /// </summary>
        internal void SetHeadersAndSearchVendorsProps(JObject data)
        {
            ListItemTitleTextColor = data["listItemTitleTextColorCalculated"]?.ToString();
            VendorListPageHeaderTitle = data["vendorListPageHeaderTitle"]?.ToString();
            SearchBarPlaceholderText = data["pCenterVendorListSearch"]?.ToString() ?? string.Empty;
            IabVendorsText = data["iabVendorsText"]?.ToString();
            GoogleVendorsText = data["googleVendorsText"]?.ToString();
        }

        internal void SetIabVendorsListProps(JObject data)
        {
            VendorListAllowAllConsentText = data["vendorListAllowAllConsentText"]?.ToString();
            // Each list step deserializes "vendors" on its own, so the non-Google and Google lists
            // hold separate VendorModel objects; a missing key gives an empty list.
            var vendorsList = data["vendors"]?.ToObject<ObservableCollection<VendorModel>>() ?? new ObservableCollection<VendorModel>();
            if (_vendorsList == null || RestartVendorListValues)
            {
                // Keeps exactly the non-Google vendors whose ShouldShowVendor is true, because the
                // ShowAnyway clause also requires both conditions; the result is ordered by Name.
                FilteredVendorsList = new ObservableCollection<VendorModel>(vendorsList.Where(item => !item.IsGoogleVendor && item.ShouldShowVendor || (item.ShowAnyway && !item.IsGoogleVendor && item.ShouldShowVendor)).OrderBy(item => item.Name));
                // VendorsList gets its own collection holding the same items, so adding or
                // removing items in one collection leaves the other as it is, while the toggle
                // state on each shared item is seen by both.
                VendorsList = new ObservableCollection<VendorModel>(FilteredVendorsList);
            }
            else
            {
                // On the reuse path both collections copy the stored list, so the vendor objects
                // and their toggle states from the earlier screen carry over and the fresh JSON is
                // not used for this list.
                FilteredVendorsList = new ObservableCollection<VendorModel>(_vendorsList);
                VendorsList = new ObservableCollection<VendorModel>(_vendorsList);
            }
            // True when every listed vendor's consent toggle is either on or not shown; an empty
            // list also gives true.
            IsAllSelected = FilteredVendorsList.All(vendor => vendor.VendorConsentToggleIsOn || !vendor.ShouldShowConsentToggleForVendor);
        }

        internal void SetGoogleVendorsListProps(JObject data)
        {
            var vendorsList = data["vendors"]?.ToObject<ObservableCollection<VendorModel>>() ?? new ObservableCollection<VendorModel>();
            if (_googleVendorsList == null || RestartVendorListValues)
            {
                // Keeps only Google vendors whose ShouldShowVendor is true, ordered by Name;
                // ShowAnyway plays no part here.
                GoogleVendorsList = new ObservableCollection<VendorModel>(vendorsList.Where(item => item.IsGoogleVendor && item.ShouldShowVendor).OrderBy(item => item.Name));
            }
            else
            {
                GoogleVendorsList = new ObservableCollection<VendorModel>(_googleVendorsList);
            }
            // Cleared after both lists are built, so the next instance reuses them unless the flag
            // is set true again.
            RestartVendorListValues = false;
            // A missing key hides the vendor type menu.
            bool shouldShowGoogleVendors = data["shouldShowGoogleVendors"]?.ToObject<bool>() ?? false;
            ShowVendorsTypeMenu = shouldShowGoogleVendors;
        }
    }
}
