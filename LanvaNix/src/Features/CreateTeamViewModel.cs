/*
 * Backs the page for creating a new team or editing the one passed in through the "TSTeam" query
 * parameter. The constructor builds the form's cell items. LoadPageAsync fetches sports and, in
 * edit mode, fills those items from the team's fields and extended attributes. Picker taps open
 * bottom sheets on the CreateTeamPage held in ViewManager, and the picks land in selectedSport and
 * selectedAgeGroup. The location comes back as Venue and SubVenue query values. SaveTeam validates
 * these fields, writes them onto Team, asks the team service to create or update it, and
 * broadcasts the result through WeakReferenceMessenger.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Refit;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Platforms.Helper;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
    [QueryProperty(nameof(Team), "TSTeam")]
    [QueryProperty(nameof(TeamColor), "Color")]
    public partial class CreateTeamViewModel : BaseQueryAttributableViewModel
    {
        #region Models and binding models

        /// <summary>
        /// Set in LoadPageAsync from whether Team is null. True means the form creates a new team
        /// rather than editing one.
        /// </summary>
        [ObservableProperty]
        public bool isCreatingTeam;
        public GenericEntryViewItem TeamNameViewItem { get; set; } = null!;
        public GenericPickerViewItem SportsViewItem { get; set; } = null!;
        [ObservableProperty]
        private ObservableCollection<SportViewItem> sportsCollectionViewItems = null!;
        /// <summary>
        /// Chosen sport. Validation treats null as a missing sport, and on save its Key becomes
        /// Team.Sport.
        /// </summary>
        public SportViewItem? selectedSport;
        public GenericPickerViewItem AgeGroupViewItem { get; set; } = null!;
        [ObservableProperty]
        private ObservableCollection<AgeGroupViewItem> ageGroupsCollectionViewItems = null!;
        /// <summary>
        /// Chosen age group. Validation checks this field, but the saved age_group value is read
        /// from the IsSelected flags in AgeGroupsCollectionViewItems.
        /// </summary>
        public AgeGroupViewItem? selectedAgeGroup;
        /// <summary>
        /// Fixed list of three age groups built during initialization. Each Key is the value stored
        /// in the age_group attribute.
        /// </summary>
        public List<AgeGroupViewItem> ageGroupList = null!;
        public GenericInfoViewItem ChooseLocationViewItem { get; set; } = null!;
        [ObservableProperty]
        string locationName = null!;
        [ObservableProperty]
        string locationAddress = null!;
        [ObservableProperty]
        string locationDetails = null!;
        
        /// <summary>
        /// True only when a location is present and the user may edit it; see UpdateLocationItems.
        /// </summary>
        [ObservableProperty]
        bool showLocationDetails;
        public GenericColorPickerViewItem ColorPickerViewItem { get; set; } = null!;
        public GenericEntryViewItem OrganizationNameViewItem { get; set; } = null!;
        public GenericDeleteItemCellViewItem DeleteTeamViewItem { get; set; } = null!;
        #region Services and dependencies

        protected BossService BossService { get; }
        protected TeamService TeamService { get; }
        protected RosterService RosterService { get; }
        protected AuthenticationService Auth { get;}

        #endregion

        #region Bindings properties

        /// <summary>
        /// Page that owns the bottom sheets and the toolbar. It is cleared in Dispose so the view
        /// model keeps no reference to it.
        /// </summary>
        public CreateTeamPage? ViewManager { get; set; }
        /// <summary>
        /// Replaced by the server copy after a create or update, so later readers see the saved
        /// team.
        /// </summary>
        public TSTeam? Team { get; set; }
        /// <summary>
        /// Location picked through location search. Its presence is the only location check in
        /// validation.
        /// </summary>
        public Venue? Venue { get; set; }
        public SubVenue? Subvenue { get; set; }
        protected int? venueId;
        public Color TeamColor { get; set; } = null!;
        #endregion

        #endregion

        #region Commands

        private Command? saveTeamCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public ICommand SaveTeamCommand => saveTeamCommand ??= new Command(SaveTeam);

        [RelayCommand]
        private Task SelectLocation() 
            => Navigation.NavigateToAsync(Routes.Instance.LocationSearchRoute,
                LocationSearchQueryProperty.Create(Team?.OrgDetails?.Id), true);

        [RelayCommand]
        protected virtual void SearchForTeam()
            => Navigation.NavigateTo(Routes.Instance.SearchTeamRoute, null, true);

        #endregion

        /// <summary>
        /// Each service is required. A null one throws ArgumentNullException before any items are
        /// built.
        /// </summary>
        public CreateTeamViewModel(BossService bossService, TeamService teamService, RosterService rosterService,
            AuthenticationService auth)
        {
            BossService = bossService ?? throw new ArgumentNullException(nameof(bossService));
            TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
            RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
            Auth = auth ?? throw new ArgumentNullException(nameof(auth));
            ItemsInitialization();
        }
        #region Initialization

        /// <summary>
        /// Builds every form cell inside MainThread.BeginInvokeOnMainThread, so the item properties
        /// can only be used once that callback has run. Values for edit mode are filled in later by
        /// SetTeamItems.
        /// </summary>
        void ItemsInitialization()
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                TeamNameViewItem = new GenericEntryViewItem
                {
                    Title = AppRes.TeamName,
                    Value = !IsCreatingTeam ? Team?.Name : string.Empty,
                    MaxLength = 255,
                    Placeholder = AppRes.TeamName,
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized
                };

                SportsViewItem = new GenericPickerViewItem
                {
                    Value = AppRes.ChooseaSport,
                    RightImageSource = (ImageSource)ImageResourceManager.ChevronUpDown,
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized,
                    TapCommand = new RelayCommand(() =>
                    {
                        ViewManager?.ShowSportsBottomView();
                    })
                };

                ageGroupList =
                [
                    new AgeGroupViewItem
                    {
                        DisplayName = AppRes._12YearsOldAndUnder, 
                        Key = "12_years_and_under"
                    },
                    new AgeGroupViewItem
                    {
                        DisplayName = AppRes._13Dash17YearOld, 
                        Key = "13_to_17_years"
                    },
                    new AgeGroupViewItem
                    {
                        DisplayName = AppRes._18AndOlder,
                        Key = "18_and_older_key"
                    }
                ];
                AgeGroupsCollectionViewItems = new ObservableCollection<AgeGroupViewItem>(ageGroupList);
                AgeGroupViewItem = new GenericPickerViewItem
                {
                    Value = AppRes.ChooseAgeGroup,
                    RightImageSource = ImageSource.FromFile(ImageResourceManager.ChevronUpDown),
                    TapCommand = new RelayCommand(() =>
                    {
                        ViewManager?.ShowAgeGroupsBottomView();
                    }),
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized
                };

                ChooseLocationViewItem = new GenericInfoViewItem
                {
                    Title = BuildLocalizedString("ChooseLocation").Localized,
                    RightImageSource = ImageSource.FromFile(ImageResourceManager.Position),
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized,
                    TapCommand = SelectLocationCommand
                };

                ColorPickerViewItem = new GenericColorPickerViewItem
                {
                    Value = AppRes.TeamColor,
                    SelectedColor = new Color(255,255,255),
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized,
                    TapCommand = new RelayCommand<GenericColorPickerViewItem>(SetColorPickerAction)
                };

                OrganizationNameViewItem = new GenericEntryViewItem
                {
                    Title = AppRes.OrganizationName,
                    Placeholder = AppRes.OrganizationName,
                    ShowMessageError = false,
                };

                DeleteTeamViewItem = new GenericDeleteItemCellViewItem
                {
                    Title = AppRes.DeleteTeam,
                    IsVisible = false,
                    TapCommand = new AsyncLockedCommand<GenericDeleteItemCellViewItem>(DeleteTeam)
                };
            });
        }

        /// <summary>
        /// The argument is not read. The callback stores the picked color in TeamColor and copies
        /// it to the picker cell.
        /// </summary>
        protected virtual void SetColorPickerAction(ViewItem location)
        {
            ColorPickerHelper.ColorPicker(
                selectedColor =>
                {
                    TeamColor = selectedColor;
                    UpdateTeamColor();
                }, TeamColor);
        }
        #endregion

        /// <summary>
        /// Runs on each page load. It fixes create or edit mode, loads the sport list, and then
        /// either fills the form from Team or shows every field for a new team.
        /// </summary>
        protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // Team only comes from the TSTeam query parameter, so a page opened without it is in
            // create mode.
            IsCreatingTeam = Team == null;
            // The title is updated only while the page has no toolbar items.
            if (ViewManager is {ToolbarItems.Count: 0})
            {
                ViewManager.UpdateTitle(Team!);
            }

            var sportsList = await BossService.GetSportsAsync();
            // A null sport list from the service becomes an empty collection rather than a null
            // one.
            var sportManager = BuildSportsList(sportsList) ?? new List<SportViewItem>();
            SportsCollectionViewItems = new ObservableCollection<SportViewItem>(sportManager);

            if (!IsCreatingTeam)
            {
                SetTeamItems(sportsList);
                // A missing permission object counts as no full access.
                ViewManager?.ShowOrHideRestrictedInfo(Team?.TeamPermissions?.HasFullAccess ?? false);
            }
            else
            {
                ViewManager?.ShowOrHideRestrictedInfo(true);
                ViewManager?.ShowOrHideCellItem(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            ViewManager = null;
            base.Dispose(disposing);
        }

        #region Methods to same the page data

        /// <summary>
        /// Fills the form from an existing team. The sport is set first, then the age group and
        /// location from the extended attributes, then the color, the organization name and the
        /// delete cell's visibility.
        /// </summary>
        protected virtual void SetTeamItems(List<SESport> sportsList)
        {
            TeamNameViewItem.Value = Team?.Name ?? string.Empty;
            SetEditTeamSport(sportsList);

            var teamAttributes = Team?.ExtendedAttributes;

            if (teamAttributes == null && teamAttributes?.Count == 0)
            {
                return;
            }
            SetEditTeamAgeGroup(teamAttributes);
            SetEditTeamLocation(teamAttributes);

            // PrimaryColor is parsed as a hex string such as "#1E90FF". The parsed color goes both
            // to TeamColor and to the picker cell.
            var teamColor = Color.FromArgb(Team?.PrimaryColor) ?? new Color();
            TeamColor = teamColor;
            ColorPickerViewItem.SelectedColor = TeamColor;
          
            var org_name = teamAttributes?.FirstOrDefault(x => x.Key.EqualsIgnoreCase("org_name"))?.Value;
            
            OrganizationNameViewItem.Value = org_name ?? string.Empty;

            // The delete cell appears only for an independent team whose permissions grant full
            // access.
            if (Team?.IsIndependentTeam() == true)
            {
                if (Team?.TeamPermissions?.HasFullAccess == true)
                {
                    DeleteTeamViewItem.IsVisible = true;
                }
            }
        }

        protected virtual string? GetStringAttribute(string key, List<ExtendedAttribute>? attributes)
            => attributes?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(key))?.Value ?? null;

        /// <summary>
        /// Rebuilds Venue from the flat location_* attributes. Subvenue is only created when none
        /// is set yet, so one already chosen is kept.
        /// </summary>
        protected virtual void SetEditTeamLocation(List<ExtendedAttribute> teamAttributes)
        {
            var location_address = GetStringAttribute("location_address", teamAttributes);
            var location_city = GetStringAttribute("location_city", teamAttributes);
            var location_state = GetStringAttribute("location_state", teamAttributes);
            var location_country = GetStringAttribute("location_country", teamAttributes);
            var location_postal_code = GetStringAttribute("location_postal_code", teamAttributes);
            var location_name = GetStringAttribute("location_name", teamAttributes);
            var location_sub_venue_name = GetStringAttribute("location_sub_venue_name", teamAttributes);

            var address = new VenueAddress()
            {
                Address1 = location_address,
                City = location_city,
                State = location_state,
                Country = location_country,
                PostalCode = location_postal_code
            };
            Venue = new Venue()
            {
                Name = location_name,
                Address = address
            };
            Subvenue ??= new SubVenue()
            {
                Name = location_sub_venue_name,
            };

            // Pushes the rebuilt location into the visible cells.
            UpdateLocationItems();
        }

        /// <summary>
        /// Maps the stored age_group key to its display label by substring, checking for 12, then
        /// 13, then 18. For example, "13_to_17_years" contains no "12" but does contain "13", so it
        /// shows the 13 to 17 label. A key matching none of them keeps the Choose age group prompt
        /// and leaves selectedAgeGroup null.
        /// </summary>
        protected virtual void SetEditTeamAgeGroup(List<ExtendedAttribute> teamAttributes)
        {
            var teamSelectedAgeGroup = string.Empty;
            var teamSelectedAgeGroupPrimaryKey = teamAttributes?.FirstOrDefault(x=> x.Key.EqualsIgnoreCase("age_group"))?.Value ?? string.Empty;
            if (teamSelectedAgeGroupPrimaryKey == null)
            {
                return;
            }
            var has12 = teamSelectedAgeGroupPrimaryKey.Contains("12");
            var has13 = teamSelectedAgeGroupPrimaryKey.Contains("13");
            var has18 = teamSelectedAgeGroupPrimaryKey.Contains("18");
            if (has12)
            {
                teamSelectedAgeGroup = AppRes._12YearsOldAndUnder;
            }
            else if (has13)
            {
                teamSelectedAgeGroup = AppRes._13Dash17YearOld;
            }
            else if (has18)
            {
                teamSelectedAgeGroup = AppRes._18AndOlder;
            }
        
            AgeGroupViewItem.Value = !string.IsNullOrWhiteSpace(teamSelectedAgeGroup) ? teamSelectedAgeGroup : AppRes.ChooseAgeGroup;
            
            if (AgeGroupsCollectionViewItems is { Count: > 0 })
            {
                // The list entry is found by its display label, not by its key, and is marked
                // selected so the sheet shows it.
                selectedAgeGroup = AgeGroupsCollectionViewItems?.FirstOrDefault(x => x.DisplayName.EqualsIgnoreCase(teamSelectedAgeGroup));
                if (selectedAgeGroup != null) selectedAgeGroup.IsSelected = true;
            }
        }

        /// <summary>
        /// Shows the name of the sport whose SportKey matches Team.Sport, ignoring case. An unknown
        /// key shows an empty value.
        /// </summary>
        protected virtual void SetEditTeamSport(List<SESport>? sportsList)
        {
            string teamSportKey = Team?.Sport ?? string.Empty;
            var getSport = sportsList?.FirstOrDefault(x=> x.SportKey!.EqualsIgnoreCase(teamSportKey));
            var sportName = getSport?.Name ?? string.Empty;
            SportsViewItem.Value = sportName;
            // The selection is restored only when the collection holds more than one sport.
            if (SportsCollectionViewItems is { Count: > 1 })
            {
                selectedSport = SportsCollectionViewItems?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(teamSportKey));
                if (selectedSport != null) selectedSport.IsSelected = true;
            }
        }

        #endregion
        #region Methods to navigate

        /// <summary>
        /// Returns null for a null input, and the caller replaces that with an empty list.
        /// </summary>
        protected virtual IEnumerable<SportViewItem>? BuildSportsList(List<SESport>? sportsList)
            => sportsList?.Select(sport => new SportViewItem
            {
                DisplayName = sport.Name,
                Key = sport.SportKey
            });

        [RelayCommand]
        protected virtual void SportItemSelected(SportViewItem sportViewItem)
        {
            if (sportViewItem != null)
            {
                selectedSport = sportViewItem;
                SportsViewItem.Value = selectedSport?.DisplayName;
                ViewManager?.DismissSportsBottomView();

                foreach (var item in SportsCollectionViewItems)
                {
                    item.IsSelected = false;
                }

                var collectionSport = SportsCollectionViewItems.FirstOrDefault(x => x == selectedSport);
                collectionSport!.IsSelected = true;
                // A valid pick clears the required-field error.
                SportsViewItem.ShowMessageError = false;
            }
        }

        [RelayCommand]
        protected virtual void AgeGroupItemSelected(AgeGroupViewItem ageGroupViewItem)
        {
            if (ageGroupViewItem != null)
            {
                selectedAgeGroup = ageGroupViewItem;
                AgeGroupViewItem.Value = selectedAgeGroup?.DisplayName;
                ViewManager?.DismissAgeGroupsBottomView();

                foreach (var item in AgeGroupsCollectionViewItems)
                {
                    item.IsSelected = false;
                }
                
                var collectionAgeGroupSport = AgeGroupsCollectionViewItems.FirstOrDefault(x => x == selectedAgeGroup);
                collectionAgeGroupSport!.IsSelected = true;
                AgeGroupViewItem.ShowMessageError = false;
            }
        }

        /// <summary>
        /// Decides which location cell shows. A location counts as present if the venue name, the
        /// address without street, or the sub-venue name is not blank. The empty choose-location
        /// cell shows only when nothing is present and the user may edit. The details cell shows
        /// only when something is present and the user may edit.
        /// </summary>
        public virtual void UpdateLocationItems()
        {
            var address = Venue?.Address;

            var locationName = Venue?.Name?.CleanAddress();
            var location = address?.GetLocationWithoutStreet();
            var subLocationName = Subvenue?.Name?.CleanAddress();

            var hasLocation = !string.IsNullOrWhiteSpace(locationName)
                              || !string.IsNullOrWhiteSpace(location)
                              || !string.IsNullOrWhiteSpace(subLocationName);

            ViewManager?.ShowOrHideCellItem(!hasLocation && (IsCreatingTeam || Team?.TeamPermissions?.HasFullAccess == true));
            ShowLocationDetails = hasLocation && (IsCreatingTeam || Team?.TeamPermissions?.HasFullAccess == true);
            
            // With no location, LocationName, LocationAddress and LocationDetails keep their
            // previous values.
            if (hasLocation)
            {
                LocationName = locationName!;
                LocationAddress = location!;
                LocationDetails = subLocationName!;
            }
        }

        public virtual void UpdateTeamColor()
        {
            ColorPickerViewItem.SelectedColor = TeamColor;
        }

        /// <summary>
        /// Asks for confirmation first. Inside the loading wrapper it removes the team from
        /// favorites and deletes it on the server only for an org admin. It then refreshes
        /// permissions and tells the team list to drop the team. Navigation to the team list
        /// follows once the wrapper returns.
        /// </summary>
        private async Task DeleteTeam(ViewItem viewItem)
        {
            var title = string.Format(AppRes.DeleteTeamTitle, Team?.Name);
            var message = string.Format(AppRes.DeleteTeamMessage, Team?.Name);
            var confirm = await Alerts.DisplayActionAlertAsync(title, message, AppRes.Delete);
            
            if (!confirm) 
                return;
            
            await ExecuteTaskWithLoadingAsync(async () =>
            {
                if (Team == null)
                    return;

                var teamId = Team.Id;

                await TeamService.RemoveFavoriteTeamAsync(teamId);

                if (Team?.IsOrgAdmin == true)
                {
                    await TeamService.DeleteTeamAsync(teamId);
                }

                Auth.RefreshUserPermissionAsync();

                WeakReferenceMessenger.Default.Send(new TeamListDeleteItemMessage(Team));
            });
            await Navigation.NavigateToAsync(Routes.Instance.TeamListRoute, null, true);
        }

        /// <summary>
        /// Checks the required fields and sets each cell's error flag. An edit by a user without
        /// full access checks only the team name, so a blank sport still passes there. Otherwise
        /// the name, sport, age group and Venue must all be set.
        /// </summary>
        protected bool AreAllRequiredItemsValid()
        {
            var isInvalidTeamName = string.IsNullOrWhiteSpace(TeamNameViewItem.Value);
            var isInvalidSport = selectedSport == null;
            var isInvalidAgeGroup = selectedAgeGroup == null;
            var isInvalidLocation = Venue == null;
            
            TeamNameViewItem.ShowMessageError = isInvalidTeamName;

            if (!IsCreatingTeam)
            {
                // A null permission object does not equal false here, so the full check applies.
                if (Team?.TeamPermissions?.HasFullAccess == false)
                {
                    return !isInvalidTeamName;
                }
            }

            SportsViewItem.ShowMessageError = isInvalidSport;
            AgeGroupViewItem.ShowMessageError = isInvalidAgeGroup;
            ChooseLocationViewItem.ShowMessageError = isInvalidLocation;

            return !isInvalidTeamName && !isInvalidSport && !isInvalidAgeGroup && !isInvalidLocation;
        }

        /// <summary>
        /// Invalid input stops here with the errors shown. Otherwise Team is updated in place from
        /// the form, and then IsCreatingTeam decides which service call runs.
        /// </summary>
        public virtual void SaveTeam()
        {
            if (!AreAllRequiredItemsValid())
                return;

            CreateOrUpdateTeam();
            
            // The async method starts running on this line. ExecuteTaskWithLoading receives a
            // lambda that returns the already started task.
            var teamTask = IsCreatingTeam ? CreateTeamAsync() : UpdateTeamAsync();

            ExecuteTaskWithLoading(() => teamTask);
        }

        protected virtual TSTeam CreateOrUpdateTeam()
        {
            // In create mode a new TSTeam is made here, so CreateTeamAsync has an object to send.
            Team ??= new TSTeam();

            Team.Name = TeamNameViewItem?.Value?.Trim() ?? string.Empty;
            Team.Sport = selectedSport?.Key ?? string.Empty;
            
            var extendedAttributes = GetExtendedAttributes();
            Team.ExtendedAttributes = extendedAttributes;
            var teamColor = ColorPickerViewItem?.SelectedColor ?? Colors.Black;
            // Stored as a hex string without alpha. A missing color falls back to black.
            var hexColor = teamColor.ToArgbHex(false);
            Team.PrimaryColor = hexColor;
            Team.Status = "active";
            
            return Team;
        }

        /// <summary>
        /// Creates the team and adds the signed-in user's persona to its first roster as staff with
        /// admin permission. The role and permission are the lowercased localized strings. The team
        /// is then reloaded, given full local permissions, announced to the team list and shown on
        /// the team-created route.
        /// </summary>
        protected virtual async Task CreateTeamAsync()
        {
            Team = (await TeamService?.CreateTeamAsync(Team)!)!;
            var persona = await Auth?.GetUserSelfPersonaAsync()!;
            // With no roster, the roster id is empty.
            var rosterId = Team?.Rosters?.FirstOrDefault()?.Id ?? string.Empty;

            var rosteredPersona = new RosterPersona()
            {
                RosterId = rosterId,
                RosterRole = AppRes.Staff.ToLower(),
                TeamPermissions = new List<string> { AppRes.Admin.ToLower() },
                Name = persona?.FirstLastName,
                PersonaId = persona?.Id ?? 0
            };

            await RosterService.AddRosteredPersonaAsync(rosteredPersona);
            Team = (await TeamService.GetTeamByIdAsync(Team.Id, true))!;

            Team.TeamPermissions = new TeamPermissions
            {
                IsStaffMember = true,
                HasFullAccess = true
            };
            WeakReferenceMessenger.Default.Send(new TeamListAddItemMessage(Team));
            Navigation.NavigateTo(Routes.Instance.TeamCreatedTeamRoute, TeamDetailsQueryProperty.Create(Team, false), false);
        }

        protected virtual async Task UpdateTeamAsync()
        {
            // The permissions are captured before the calls and put back on the reloaded team, so
            // the page keeps its access state.
            var oldTeamPermissions = Team!.TeamPermissions;
            
            Team = await TeamService.UpdateTeamInfoAsync(Team, Team.Id);
            Team = (await TeamService.GetTeamByIdAsync(Team.Id, true))!;
            Team.TeamPermissions = oldTeamPermissions;
            WeakReferenceMessenger.Default.Send(new TeamDetailsUpdateItemMessage(Team));
            WeakReferenceMessenger.Default.Send(new TeamListUpdateItemMessage(Team));
            // Both the details page and the list get the updated team before the page returns to
            // the previous route.
            Navigation.NavigateBack(null, "..");
        }

        /// <summary>
        /// Returns nine attributes in a fixed order. The age group comes from the IsSelected flag
        /// in the collection, and any null value is saved as an empty string.
        /// </summary>
        protected virtual List<ExtendedAttribute>? GetExtendedAttributes()
        {
            var ageGroup = AgeGroupsCollectionViewItems?.FirstOrDefault(x => x.IsSelected == true)?.Key;
            var location_name = Venue?.Name;
            var sub_venue_name = Subvenue?.Name;
            var location_address = Venue?.Address?.Address1;
            var location_city = Venue?.Address?.City;
            var location_state = Venue?.Address?.State;
            var location_postal_code = Venue?.Address?.PostalCode;
            var location_country = Venue?.Address?.Country;
            var org_name = OrganizationNameViewItem?.Value;

            return new List<ExtendedAttribute>()
            {
                GetExtendedAttribute("age_group", ageGroup),
                GetExtendedAttribute("location_city", location_city),
                GetExtendedAttribute("location_state", location_state),
                GetExtendedAttribute("location_address", location_address),
                GetExtendedAttribute("location_country", location_country),
                GetExtendedAttribute("location_postal_code", location_postal_code),
                GetExtendedAttribute("location_name", location_name),
                GetExtendedAttribute("location_sub_venue_name", sub_venue_name),
                GetExtendedAttribute("org_name", org_name),
            };

        }

        /// <summary>
        /// Values are trimmed and null becomes empty. Only a blank key returns null, and none of
        /// the keys used in GetExtendedAttributes is blank.
        /// </summary>
        protected virtual ExtendedAttribute? GetExtendedAttribute(string key, string? value)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;

            return new ExtendedAttribute
            {
                Key = key,
                Value = value?.Trim() ?? string.Empty
            };
        }

        #endregion

        #region Events handlers

        /// <summary>
        /// When the query data is updated, takes SubVenue and Venue out of the dictionary and
        /// stores them. If either one is missing from the query, its property is set to null.
        /// </summary>
        protected override void ApplyQueryAttributes(bool isUpdating, IDictionary<string, object> query)
        {
            if (isUpdating)
            {
                query.Remove("SubVenue", out var subVenue);
                Subvenue = subVenue as SubVenue;
                query.Remove("Venue", out var venue);
                Venue = venue as Venue;
            }
        }
        #endregion
    }
}
