/*
 * Drives the SDK list screen. It builds an SdkListDataModel from a JSON object, derives category
 * filters from the JSON "groups" array, and keeps a filtered, searchable view of first-party
 * cookie entries in FilteredFirstPartyCookies. UpdateSdkListByFilters rebuilds that view from
 * FirstPartyCookies using the selected filters and SearchText. ValidateAllToggleShouldChange then
 * recomputes the allow-all state and whether its toggle shows. Toggle commands flip UI state and
 * pass the new consent value to TELDANIXHelper. The JSON object and requested group id are static,
 * so a new instance replaces them for all instances.
 */
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.Models;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Input;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    public class SdkListViewModel : ViewModelBase
    {
        static JObject _dataForSdkList;
        /// <summary>
        /// Group id the screen was opened for. Filters whose own id or Parent equals it start
        /// selected.
        /// </summary>
        internal static string RequestedOptanonGroupId;
        SdkListDataModel _SdkListData;
        List<FilterOptionModel> _filtersApplied;
        string _filterIconColor;
        bool _showAllowAllConsent;

        public SdkListViewModel(JObject dataForSdkList, string requesteOptanonGroupId)
        {
            _dataForSdkList = dataForSdkList;
            RequestedOptanonGroupId = requesteOptanonGroupId;
        }

        /// <summary>
        /// Order matters: SdkListData must exist before the filter, toggle and cookie steps, which
        /// all read it. FilterIconColor takes the field default of FilterInactiveColor before
        /// SetFilterIconStyle loads the JSON colors. It therefore only picks up a JSON color if
        /// UpdateSdkListByFilters runs later.
        /// </summary>
        public void InitialSetup()
        {
            if (_dataForSdkList != null)
            {
                SdkListData = new SdkListDataModel(_dataForSdkList);
                FilterIconColor = FilterInactiveColor;
                SetFilterIconStyle();
                SetFiltersListForSdk();
                SetShowAllowAllConsentToggle();
                UpdateCookiesUI();
                ValidateAllToggleShouldChange();
            }
        }

        /// <summary>
        /// Fetches current consents from the shared CMPSDK instance and lets the data model apply
        /// them to its entries.
        /// </summary>
        private void UpdateCookiesUI() {
            var consentsResult = SolviTro.CMPSDK.sharedInstance.getAllSDKConsents();
            SdkListData.UpdateCookiesUI(consentsResult);
        }

        #region SDK List Data Functions

        /// <summary>
        /// A missing key yields null, which replaces the hex default.
        /// </summary>
        internal void SetFilterIconStyle()
        {
            FilterActiveColor = _dataForSdkList["savePreferencesButtonColorCalculated"]?.ToString();
            FilterInactiveColor = _dataForSdkList["purposeListItemTitleTextColorCalculated"]?.ToString();
        }

        /// <summary>
        /// A null SdkListData falls back to an empty list, which hides the allow-all toggle. The
        /// toggle shows only when at least one visible entry has ShowToggle set.
        /// </summary>
        internal void SetShowAllowAllConsentToggle()
        {
            var firstPartyCookiesToggleable = SdkListData?.FilteredFirstPartyCookies.Where(f => f.ShowToggle) ?? new List<FirstPartyCookieModel>();

            ShowAllowAllConsent = firstPartyCookiesToggleable.Count() > 0;
        }

        /// <summary>
        /// Rebuilds FiltersApplied from scratch in two passes over the groups. It applies the
        /// filters at once when any of them matches RequestedOptanonGroupId.
        /// </summary>
        internal void SetFiltersListForSdk()
        {
            FiltersApplied = new List<FilterOptionModel>();
            List<string> parentsList = new List<string>();

            List<ConsentModel> consents = _dataForSdkList["groups"]?.ToObject<List<ConsentModel>>();
            if (consents != null)
            {
                bool isParentFilterIconColor = false;

                foreach (var group in consents)
                {
                    // First pass: records a parent that hides its subgroups when any group names
                    // it as Parent. The extra test reads the parent's own Type and IsIabPurpose,
                    // so it passes for every child unless the parent is both a COOKIE type and an
                    // IAB purpose.
                    if (group.IsParent && !group.ShowSubgroup && consents.FirstOrDefault(g => g.Parent == group.OptanonGroupId && (group.Type != "COOKIE" || !group.IsIabPurpose)) != null)
                    {
                        parentsList.Add(group.OptanonGroupId);
                    }
                }

                foreach (var group in consents)
                {
                    // Second pass skips, in order: IAB purposes, parents whose only cookies sit in
                    // shown subgroups, and parents with no children and no cookies. It also skips
                    // children of parents recorded above, groups where neither the group nor its
                    // parent shows subgroups, children with no cookies, and groups with the SDK
                    // list link off.
                    if (group.IsIabPurpose == true) { continue; }
                    if (group.IsParent && group.FPCCount == 0 && group.ShowSubgroup && group.ChildernFPCCount > 0) { continue; }
                    if (group.IsParent && group.ChildernCount == 0 && group.FPCCount == 0) { continue; }
                    if (!group.IsParent && parentsList.Contains(group.Parent)) { continue; }
                    if (!group.ShowSubgroup && !group.ParentShowSubgroup) { continue; }
                    if (!group.IsParent && group.FPCCount == 0) { continue; }
                    if (!group.ShowSDKListLink) { continue; }

                    // A child under an IAB purpose parent that hides subgroups is labelled with
                    // the parent's mobile name instead of its own.
                    var iabPurposeMatch = consents.FirstOrDefault(g => g.OptanonGroupId == group.Parent && g.IsIabPurpose);

                    string nameOfFilter = group.GroupNameMobile;
                    if (iabPurposeMatch != null && !group.ParentShowSubgroup)
                    {
                        nameOfFilter = iabPurposeMatch.GroupNameMobile;
                    }

                    // Example: with RequestedOptanonGroupId "C2", group "C2" and any group whose
                    // Parent is "C2" start selected.
                    bool isIdMatched = group.OptanonGroupId == RequestedOptanonGroupId || group.Parent == RequestedOptanonGroupId;
                    if (isIdMatched) {
                        isParentFilterIconColor = true;
                    }

                    FilterOptionModel filter = new FilterOptionModel
                    {
                        OptanonGroupId = group.OptanonGroupId,
                        Parent = group.Parent,
                        ShowSubgroup = group.ShowSubgroup,
                        GroupNameMobile = nameOfFilter,
                        IsSelected = isIdMatched
                    };

                    FiltersApplied.Add(filter);
                }
                // Applies the preselection right away, so the screen opens already filtered.
                if (isParentFilterIconColor) {
                    UpdateSdkListByFilters(FiltersApplied);
                }
            }
        }
        #endregion

        #region Properties

        public SdkListDataModel SdkListData
        {
            get { return _SdkListData; }
            set
            {
                _SdkListData = value;
                OnPropertyChanged(nameof(SdkListData));
            }
        }

        public List<FilterOptionModel> FiltersApplied
        {
            get { return _filtersApplied; }
            set
            {
                _filtersApplied = value;
                OnPropertyChanged(nameof(FiltersApplied));
            }
        }

        public string FilterIconColor
        {
            get { return _filterIconColor; }
            set
            {
                _filterIconColor = value;
                OnPropertyChanged(nameof(FilterIconColor));
            }
        }

        public bool ShowAllowAllConsent
        {
            get { return _showAllowAllConsent; }
            set
            {
                _showAllowAllConsent = value;
                OnPropertyChanged(nameof(ShowAllowAllConsent));
            }
        }

        #endregion

        #region SDK List Commands

        /// <summary>
        /// An empty search text matches every name in UpdateSdkListByFilters.
        /// </summary>
        internal string SearchText = "";
        /// <summary>
        /// Defaults used until SetFilterIconStyle replaces them from the JSON.
        /// </summary>
        internal string FilterActiveColor = "#e6e6e6";
        internal string FilterInactiveColor = "#000000";

        /// <summary>
        /// Searches within the SDKs that match the current category filters. A null search text
        /// matches every name.
        /// </summary>
        public void SearchSdkItem(string textToSearch)
        {
            SearchText = textToSearch ?? "";

            UpdateSdkListByFilters(FiltersApplied);

            ValidateAllToggleShouldChange();
        }

        public ICommand AllowAllToggleCommand => new Command(AllowAllOnToggle);

        /// <summary>
        /// Flips the all-selected state and copies it to every currently visible entry only. It
        /// then sends their SdkIds as one comma-joined string: e.g. ids a and b give "a,b" once the
        /// trailing comma is dropped, and an empty list sends an empty string.
        /// </summary>
        private void AllowAllOnToggle(object parameter)
        {
            SdkListData.IsAllSelected = !SdkListData.IsAllSelected;
            StringBuilder sdkIdsString = new StringBuilder();
            foreach (var firstPartyCookie in SdkListData.FilteredFirstPartyCookies)
            {
                firstPartyCookie.UiControlState = SdkListData.IsAllSelected;
                sdkIdsString.Append(firstPartyCookie.SdkId);
                sdkIdsString.Append(",");
            }

            if (sdkIdsString.Length > 0)
                sdkIdsString.Length--;

            MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper.UpdateConsentValueForSDKs(sdkIdsString.ToString(), SdkListData.IsAllSelected);
        }

        public ICommand ToggleCommand => new Command(PurposeOnToggle);

        /// <summary>
        /// Looks up the tapped item by SdkId among the visible entries, flips it and saves it. It
        /// then rechecks whether all entries are now on; parameters of other types do nothing.
        /// </summary>
        private void PurposeOnToggle(object parameter)
        {
            if (parameter is FirstPartyCookieModel SdkItemSelected)
            {
                var vendorMatch = SdkListData.FilteredFirstPartyCookies.FirstOrDefault(vendor => vendor.SdkId == SdkItemSelected.SdkId);
                if (vendorMatch != null)
                {
                    vendorMatch.UiControlState = !vendorMatch.UiControlState;
                    MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper.UpdateConsentValueForSDK(vendorMatch.SdkId, vendorMatch.UiControlState);
                }
                ValidateAllToggleShouldChange();
            }
        }
        #endregion

        /// <summary>
        /// Entries with ShowAlwaysActive count as on. An empty visible list makes All return true,
        /// so IsAllSelected becomes true.
        /// </summary>
        internal void ValidateAllToggleShouldChange()
        {
            SdkListData.IsAllSelected = SdkListData.FilteredFirstPartyCookies.All(sdkItem => sdkItem.UiControlState || sdkItem.ShowAlwaysActive);
            SetShowAllowAllConsentToggle();
        }

        /// <summary>
        /// With no filter selected, every cookie entry is listed and the icon takes the inactive
        /// color. Otherwise an entry is listed when its group id equals a selected filter's id, or
        /// its Parent does and that filter hides subgroups; the icon then takes the active color.
        /// </summary>
        internal void UpdateSdkListByFilters(List<FilterOptionModel> filtersApplied)
        {
            FiltersApplied = filtersApplied;

            bool shouldShowFilterColor = !filtersApplied.All(f => !f.IsSelected);
            List<FirstPartyCookieModel> matchedSDKs = new List<FirstPartyCookieModel>();
            if (shouldShowFilterColor)
            {
                foreach (var filter in filtersApplied)
                {
                    if (filter.IsSelected)
                    {
                        foreach (var firstPartyCookie in SdkListData.FirstPartyCookies)
                        {
                            if (filter.OptanonGroupId == firstPartyCookie.OptanonGroupId || (filter.OptanonGroupId == firstPartyCookie.Parent && !filter.ShowSubgroup))
                            {
                                matchedSDKs.Add(firstPartyCookie);
                            }
                        }
                    }
                }
                FilterIconColor = FilterActiveColor;
            }
            else
            {
                matchedSDKs = new List<FirstPartyCookieModel>(SdkListData.FirstPartyCookies);
                FilterIconColor = FilterInactiveColor;
            }
            // Search is applied last, as a case-insensitive substring test of Name against the
            // stored SearchText.
            SdkListData.FilteredFirstPartyCookies = new ObservableCollection<FirstPartyCookieModel>(
                matchedSDKs.Where(sdkItem => sdkItem.Name.ToLower().Contains(SearchText?.ToLower()))
            );

                ValidateAllToggleShouldChange();
        }
    }
}
