/*
 * Builds the view state for the SDK list screen from a JSON settings object, flattening the
 * first-party cookies of every group that asks for the SDK list link into one list. That list and
 * its filtered view live in static fields shared by every instance. The list is rebuilt only when
 * it is null or RestartSdkListValues is true, and the flag is cleared after each rebuild.
 * UpdateCookiesUI then writes consent states onto the shared cookie objects by SDK id.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static SolviTro.TELDANIXEnums;
using LORRELIX.SolviTroSDK.MainUI.MainWindowUI;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    /// <summary>
    /// Represents the data model for the SDK List screen, including UI elements and first-party cookies.
    /// </summary>
    public class SdkListDataModel : ViewModelBase
    {
        // Backing fields for properties
        private bool _isAllSelected;
        /// <summary>
        /// Static, so a new model reuses the cookies built by an earlier one.
        /// </summary>
        private static ObservableCollection<FirstPartyCookieModel> _firstPartyCookies;
        private static ObservableCollection<FirstPartyCookieModel> _filteredFirstPartyCookies;
        
        /// <summary>
        /// Set to true to make the next model rebuild the cookie list; SetGeneralSdkListProps
        /// clears it after building.
        /// </summary>
        public static bool RestartSdkListValues = true;

        public SdkListDataModel(JObject dataForSdkList)
        {
            // data may be null, since every setter uses null-conditional lookups and leaves
            // defaults for missing keys.
            SetGeneralSdkListProps(dataForSdkList);
            SetSdkListElementsProps(dataForSdkList);
            SetAlwaysActiveLabelProps(dataForSdkList);
            SetConsentToggleProps(dataForSdkList);
        }

        /// <summary>
        /// Each key of sdkConsents is compared with cookie SdkIds and its value is converted to a
        /// bool. Keys with no matching cookie are ignored, and when several cookies share an id
        /// only the first is updated.
        /// </summary>
        public void UpdateCookiesUI(JObject sdkConsents)
        {
            foreach (var sdkConsent in sdkConsents)
            {
                var cookie = FirstPartyCookies.FirstOrDefault(cookie => cookie.SdkId == sdkConsent.Key);
                if (cookie != null)
                {
                    cookie.UiControlState = sdkConsent.Value.ToObject<bool>();
                }
            }
        }

        internal void SetGeneralSdkListProps(JObject data)
        {
            BackgroundColor = data?["backgroundColorCalculated"]?.ToString() ?? string.Empty;
            LineBreakColor = data?["lineBreakColor"]?.ToString();
            TitleTextColor = data?["titleTextColorCalculated"]?.ToString();
            PCenterCookieListSearch = data?["pCenterCookieListSearch"]?.ToString();
            var groupsList = data?["groups"]?.ToObject<List<ConsentModel>>() ?? null;
            // Without a groups list the existing shared list is kept as it is.
            if (groupsList != null)
            {
                // Rebuilds only on first use or when a restart was requested; otherwise the shared
                // list is reused, including states written by UpdateCookiesUI.
                if (FirstPartyCookies == null || RestartSdkListValues)
                {
                    FirstPartyCookies = new ObservableCollection<FirstPartyCookieModel>();
                    foreach (var consent in groupsList)
                    {
                        if (consent.ShowSDKListLink)
                        {
                            foreach (var cookie in consent.FirstPartyCookies)
                            {
                                // Each cookie takes its group's id, parent and mobile group name,
                                // so it carries its group details on its own.
                                cookie.OptanonGroupId = consent.OptanonGroupId;
                                cookie.Parent = consent.Parent;
                                cookie.GroupNameMobile = consent.GroupNameMobile;
                                FirstPartyCookies.Add(cookie);
                            }
                        }
                    }

                    // Cleared so that later instances reuse this list until a caller sets the flag
                    // again.
                    RestartSdkListValues = false;
                }
            }

            // The filtered view is the same collection instance as the full list, not a copy, and
            // it is reassigned even when no rebuild happened.
            FilteredFirstPartyCookies = FirstPartyCookies;
        }
        internal void SetSdkListElementsProps(JObject data)
        {
            PurposeListItemTitleTextColor = data?["purposeListItemTitleTextColorCalculated"]?.ToString();
            PurposeListTitleFontSize = data?["purposeListTitleFontSize"]?.ToString();
            // Booleans default to false when the key is missing; strings stay null.
            PurposeDetailsShowCookieDescription = data?["purposeDetailsShowCookieDescription"]?.ToObject<bool>() ?? false;
            PurposeListTitleTextColor = data?["purposeListTitleTextColorCalculated"]?.ToString();
            DescriptionFontSize = data?["descriptionFontSize"]?.ToString();
        }

        internal void SetAlwaysActiveLabelProps(JObject data)
        {
            PurposeListItemAlwaysActiveLabelTextShow = data?["purposeListItemAlwaysActiveLabelTextShow"]?.ToObject<bool>() ?? false;
            PurposeListItemAlwaysActiveLabelText = data?["purposeListItemAlwaysActiveLabelText"]?.ToString();
            PurposeListItemAlwaysActiveLabelColor = data?["purposeListItemAlwaysActiveLabelColorCalculated"]?.ToString();
            PurposeListItemAlwaysActiveLabelFontSize = data?["purposeListItemAlwaysActiveLabelFontSize"]?.ToString();
        }

        internal void SetConsentToggleProps(JObject data)
        {
            SdkListAllowAllConsentText = data?["sdkListAllowAllConsentText"]?.ToString();
            ToggleActiveColor = data?["toggleActiveColorCalculated"]?.ToString();
            ToggleInactiveColor = data?["toggleInactiveColorCalculated"]?.ToString();
        }

        // General SDK List Properties
        public string BackgroundColor { get; set; }
        public string PCenterCookieListSearch { get; set; }
        public string LineBreakColor { get; set; }
        public string TitleTextColor { get; set; }

        // SDK List Elements Properties
        public string PurposeListItemTitleTextColor { get; set; }
        public string PurposeListTitleFontSize { get; set; }
        public bool PurposeDetailsShowCookieDescription { get; set; }
        public string PurposeListTitleTextColor { get; set; }
        public string DescriptionFontSize { get; set; }

        // Always Active Label Properties
        public bool PurposeListItemAlwaysActiveLabelTextShow { get; set; }
        public string PurposeListItemAlwaysActiveLabelText { get; set; }
        public string PurposeListItemAlwaysActiveLabelColor { get; set; }
        public string PurposeListItemAlwaysActiveLabelFontSize { get; set; }

        // Consent Toggle Properties
        public string SdkListAllowAllConsentText { get; set; }
        public string ToggleActiveColor { get; set; }
        public string ToggleInactiveColor { get; set; }

        // Observable Properties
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

        /// <summary>
        /// The setter writes the static field, so a new collection replaces the list for every
        /// instance, but the notification is raised from this instance only.
        /// </summary>
        public ObservableCollection<FirstPartyCookieModel> FirstPartyCookies
        {
            get => _firstPartyCookies;
            set
            {
                if (_firstPartyCookies != value)
                {
                    _firstPartyCookies = value;
                    OnPropertyChanged(nameof(FirstPartyCookies));
                }
            }
        }

        public ObservableCollection<FirstPartyCookieModel> FilteredFirstPartyCookies
        {
            get => _filteredFirstPartyCookies;
            set
            {
                if (_filteredFirstPartyCookies != value)
                {
                    _filteredFirstPartyCookies = value;
                    OnPropertyChanged(nameof(FilteredFirstPartyCookies));
                }
            }
        }
    }
}
