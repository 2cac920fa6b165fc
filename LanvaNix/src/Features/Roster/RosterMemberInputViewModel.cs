/*
 * Drives a form page that either adds a player or staff member to a team roster or edits an
 * existing member's profile, depending on values passed in through navigation query properties.
 * LoadPageAsync fetches the team's sport positions and then rebuilds Items, the list of cell
 * models the page renders, in display order: avatar, names, email when adding, profile info, then
 * staff permissions. The entry view items are kept in properties so that validation and saving can
 * read what the user typed. SaveProfile validates the form, sends an update or add request through
 * RosterService, refreshes the team roster and navigates back. When a TeamPermissionsUpdateMessage
 * arrives, typed values are copied into EditingPersona and saved fields before the page reloads,
 * so the rebuilt entries keep them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.Converters;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Features.Roster;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix._Common.Controls;

namespace LanvaNix.Features.Roster
{
    [QueryProperty(nameof(Team), "TSTeam")]
    [QueryProperty(nameof(IsStaff), "IsStaff")]
    [QueryProperty(nameof(IsUserOrgAdmin), "IsUserOrgAdmin")]
    [QueryProperty(nameof(IsEditProfile), "IsEditProfile")]
    [QueryProperty(nameof(IsSelfProfile), "IsSelfProfile")]
    [QueryProperty(nameof(EditProfileAvatar), "Avatar")]
    [QueryProperty(nameof(EditingPersona), "RosterPersona")]
    [QueryProperty(nameof(RosterId), "RosterId")]
    public partial class RosterMemberInputViewModel : BaseViewModel, IRecipient<TeamPermissionsUpdateMessage>
    {
        #region Fields

        /// <summary>
        /// Cell models the page renders. Each load replaces the whole collection, and pickers are
        /// swapped in place at the index of their old model.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ViewItem> items;

        [ObservableProperty]
        private string buttonText;

        /// <summary>
        /// Rows for the positions bottom sheet. They are cleared on each load and filled on the
        /// first open after it by GetAndOpenPositions.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<PickerItemModel> positions;

        /// <summary>
        /// Height of the positions bottom view. It is recomputed from the number of positions when
        /// the rows are built.
        /// </summary>
        [ObservableProperty]
        private double positionsViewHeight;

        /// <summary>
        /// One picker row per name in the Genders enum, built once in the constructor.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<PickerItemModel> genders;

        /// <summary>
        /// Abbreviations of the chosen positions, sent as Positions in the save request. When
        /// editing, it is seeded from the persona on load.
        /// </summary>
        private List<string> selectedPositions = new List<string>();
        /// <summary>
        /// Positions of the team's sport. An empty list means no positions picker is shown.
        /// </summary>
        private List<SportPosition> sportPositions = new List<SportPosition>();
        private DatePickerModel birthDatePicker = new DatePickerModel();

        /// <summary>
        /// Keep the typed email and staff role across a reload triggered by a permissions message,
        /// because the entries themselves are recreated.
        /// </summary>
        private string savedEmail;
        private string savedStaffRole;

        /// <summary>
        /// Used as the avatar sub label, so SetPageText has to run before SetAvatar.
        /// </summary>
        protected string pageTitle;

        /// <summary>
        /// Current picker models. GenderSelected and PositonSelected find them in Items by
        /// reference to replace them.
        /// </summary>
        protected BottomSheetPickerModel genderPicker;
        protected BottomSheetPickerModel positionsPicker;

        private ICommand _saveProfileCommand;

        #endregion

        // Entries
        GenericEntryViewItem JerseyNumberEntry { get; set; }
        GenericEntryViewItem StaffRoleEntry { get; set; }
        GenericEntryViewItem FirstNameEntry { get; set; }
        GenericEntryViewItem LastNameEntry { get; set; }
        /// <summary>
        /// Recreated on every load. EmailEntry stays null in edit mode because no email field is
        /// added there.
        /// </summary>
        GenericEntryViewItem EmailEntry { get; set; }
        public GenericRadioButtonViewItem TeamManagerToggle { get; set; }


        #region ICommands
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public ICommand SaveProfileCommand => _saveProfileCommand ?? (_saveProfileCommand = new AsyncRelayCommand(SaveProfile));
        #endregion

        #region Properties
        protected RosterService RosterService { get; }
        public RosterMemberInputPage ViewManager { get; set; }
        /// <summary>
        /// Set from the "TSTeam" query value. Its Sport selects the positions, and its
        /// TeamPermissions flags decide which permissions section appears.
        /// </summary>
        public TSTeam Team { get; set; }
        public bool IsStaff { get; set; }
        public bool IsUserOrgAdmin { get; set; }
        public bool IsEditProfile { get; set; }
        public bool IsSelfProfile { get; set; }

        public Avatar EditProfileAvatar { get; set; }
        public string RosterId { get; set; }

        public RosterPersona EditingPersona { get; set; }
        /// <summary>
        /// Permission set sent on save. Edit mode seeds it from the persona, the team manager
        /// toggle writes to it, and in add mode a permissions message replaces it.
        /// </summary>
        public TeamPermissions TeamPermissions { get; set; }
        #endregion

        #region Constructor
        public RosterMemberInputViewModel(RosterService rosterService)
        {
            this.RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
            this.TeamPermissions = new TeamPermissions();
            this.Positions = new ObservableCollection<PickerItemModel>();
            // Default height used until the positions are first opened.
            this.PositionsViewHeight = 420.0;

            var genderstates = Enum.GetNames(typeof(Genders));
            Genders = new ObservableCollection<PickerItemModel>(genderstates.Select(gender => new PickerItemModel() { ItemTitle = gender }));

            // Registers for permission updates. The weak reference messenger alone does not keep
            // this view model alive.
            WeakReferenceMessenger.Default.Register<TeamPermissionsUpdateMessage>(this);

            // Gives add mode a blank persona to read from. A persona passed as "RosterPersona"
            // replaces it.
            if (EditingPersona == null) 
            {
                EditingPersona = new RosterPersona();
            }
        }
        #endregion

        #region BaseViewModel Events
        protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            sportPositions.Clear();
            var sports = await RosterService.GetSportsAsync();
            // Picks the first sport whose Key equals the team's Sport. A missing team, missing
            // sport or zero Id leaves sportPositions empty, so no positions picker appears.
            var sportId = sports?.FirstOrDefault(x => x.Key.Equals(Team?.Sport))?.Id;
            if ((sportId ?? 0) != 0)
            {
                sportPositions = await RosterService.GetSportPositionsAsync(sportId ?? 0);
            }

            // A fresh collection each load makes a reload rebuild every section from scratch.
            // Clearing Positions forces its rows to be rebuilt on the next open.
            Items = new ObservableCollection<ViewItem>();
            Positions.Clear();

            // Order matters here, both for display and because SetAvatar reads pageTitle.
            SetPageText();
            SetAvatar();
            AddNameFields();

            if (!IsEditProfile)
            {
                AddEmailField();
            }

            // In add mode the list is not reset, so selections survive a reload.
            if (IsEditProfile && EditingPersona.Positions != null)
            {
                selectedPositions = EditingPersona.Positions.ToList();
            }

            AddProfileInfoField();
            GetStaffPermissionsView();
        }

        protected override void Dispose(bool disposing)
        {
            ViewManager = null;

            base.Dispose(disposing);
        }
        #endregion

        #region Setup Methods

        protected virtual void SetPageText()
        {
            pageTitle = AppRes.AddNewPlayer;
            ButtonText = AppRes.Add;

            // In edit mode the persona name replaces the staff title. For example, editing a staff
            // member shows the name with the Update button text.
            if (IsStaff)
            {
                pageTitle = AppRes.AddNewStaff;
            }

            if (IsEditProfile)
            {
                pageTitle = EditingPersona?.Name;
                ButtonText = AppRes.Update;
            }
        }

        protected virtual void GetStaffPermissionsView()
        {
            // Skips staff permissions for players, or when the team explicitly cannot grant them.
            // A null Team or null permissions compares unequal to false and carries on.
            if (!IsStaff || Team?.TeamPermissions?.CanGrantPermissions == false)
            {
                return;
            }

            // Only an explicit false for granular permissions gives the single manager toggle;
            // null falls through to the full permissions view.
            if (Team?.TeamPermissions?.IsGranularPermissionsEnabled == false)
            {
                AddTeamManagerToggle();
                return;
            }

            if (IsEditProfile)
            {
                // Loads the persona's stored permissions into the local set before the view item
                // is built from it.
                TeamPermissions.SetTeamPermissions(EditingPersona?.TeamPermissions);
            }

            // Whether the local set may grant team admin depends on the user being an org admin.
            // The team's own flag is passed separately below.
            TeamPermissions.CanGrantTeamAdminPermissions = IsUserOrgAdmin;

            TeamStaffPermissionViewItem staffPermissionItem = EditingPersona.GetPermissionsViewItem(Team?.TeamPermissions?.CanGrantTeamAdminPermissions ?? false, TeamPermissions, IsSelfProfile);

            Items.Add(new HeaderCellModel());
            Items.Add(staffPermissionItem);
        }

        protected virtual void AddTeamManagerToggle()
        {
            Items.Add(new HeaderCellModel());

            // The toggle starts on when the persona's permission is "admin", compared
            // case-insensitively. It stands for full access in TeamPermissions, which the save
            // sends ("admin" when on).
            var isTeamAdmin = EditingPersona?.TeamPermission?.EqualsIgnoreCase("admin") ?? false;
            TeamPermissions.HasFullAccess = isTeamAdmin;

            var teamManagerToggle = new TeamManagerToggleViewItem()
            {
                Title = AppRes.TeamManager,
                Active = isTeamAdmin,
                ValueChangedAction = new Action<bool>((bool toggleChanged) =>
                {
                    // The toggle writes straight into TeamPermissions, so the save reads its
                    // current state without a reload.
                    TeamPermissions.HasFullAccess = toggleChanged;
                })
            };
            Items.Add(teamManagerToggle);
        }

        protected virtual void SetAvatar()
        {
            if (IsEditProfile)
            {
                // EditProfileAvatar is dereferenced without a null check, so edit navigation must
                // pass an Avatar.
                EditProfileAvatar.Size = 145;
                EditProfileAvatar.IsPersona = true;

                Items.Add(new AvatarNavigationModel
                {
                    Avatar = EditProfileAvatar,
                    SubLabel = pageTitle,
                    NavigateToBackCommand = NavigateToBackCommand,
                });
            }
            else
            {
                // Add mode shows the team's image, sport and colour instead of a person.
                Items.Add(new AvatarNavigationModel
                {
                    Avatar = new Avatar()
                    {
                        ImageUrl = Team?.GetTeamImage(),
                        Size = 145,
                        Sport = Team?.TeamSportImage(),
                        AvatarColor = Team?.GetAvatarColor()
                    },
                    SubLabel = pageTitle,
                    NavigateToBackCommand = NavigateToBackCommand
                });
            }
        }

        protected virtual void AddNameFields()
        {
            // Staff forms have no header above the name fields.
            if (!IsStaff) 
            { 
                Items.Add(new HeaderCellModel()); 
            }

            // Names are prefilled from the persona: blank when adding, or the values Receive
            // stored before a reload.
            FirstNameEntry = new GenericEntryViewItem()
            {
                Title = AppRes.FirstName,
                Placeholder = AppRes.FirstName,
                MessageError = AppResourceManager["Valuerequired"].ToString(),
                Value = EditingPersona.FirstName,
            };

            LastNameEntry = new GenericEntryViewItem()
            {
                Title = AppRes.LastName,
                Placeholder = AppRes.LastName,
                MessageError = AppResourceManager["Valuerequired"].ToString(),
                Value = EditingPersona.LastName,
                ShowSeparator = false,
            };

            Items.Add(FirstNameEntry);
            Items.Add(LastNameEntry);
        }

        protected virtual void AddEmailField()
        {
            Items.Add(new HeaderCellModel());

            // Prefilled from savedEmail so a reload keeps the typed address.
            EmailEntry = new GenericEntryViewItem()
            {
                Title = AppRes.Email,
                Placeholder = AppRes.Email,
                MessageError = AppResourceManager["Valuerequired"].ToString(),
                KeyboardType = Keyboard.Email,
                ShowSeparator = false,
                Value = savedEmail,
            };

            Items.Add(EmailEntry);
        }

        protected virtual void AddProfileInfoField()
        {
            Items.Add(new HeaderCellModel());

            JerseyNumberEntry = new GenericEntryViewItem()
            {
                Title = AppRes.JerseyNumber,
                Placeholder = AppRes.JerseyNumber,
                KeyboardType = Keyboard.Numeric,
                Value = EditingPersona.JerseyNumber,
            };
            Items.Add(JerseyNumberEntry);

            if (IsStaff)
            {
                StaffRoleEntry = new GenericEntryViewItem()
                {
                    Title = AppRes.StaffRole,
                    Placeholder = AppRes.StaffRole,
                    ShowSeparator = false,
                };

                // A non-empty savedStaffRole wins. Otherwise editing looks up the attribute keyed
                // "title" or the localized staff role text, ignoring case, and adding starts
                // empty.
                StaffRoleEntry.Value = string.IsNullOrEmpty(savedStaffRole) 
                    ? (IsEditProfile ? (EditingPersona?.ExtendedAttributes?.FirstOrDefault(x => 
                        x.Key.EqualsIgnoreCase("title") ||
                        x.Key.EqualsIgnoreCase(AppRes.StaffRole))?.Value) : (string.Empty)) 
                        : savedStaffRole;

                Items.Add(StaffRoleEntry);
            }

            if (!IsStaff)
            {
                // This local shares its name with the field, but SetGetPositionsPickerModel also
                // stores the same model in the field.
                BottomSheetPickerModel positionsPicker = SetGetPositionsPickerModel();

                if (positionsPicker != null)
                {
                    Items.Add(positionsPicker);
                }
            }
        }

        protected BottomSheetPickerModel SetGetPositionsPickerModel(string selectedItemText = null)
        {
            // Returns null when the sport has no positions, and the caller then skips the picker.
            if ((sportPositions?.Count ?? 0) > 0)
            {
                if (selectedItemText == null && IsEditProfile)
                {
                    // Without given text, edit mode shows the persona's stored positions joined by
                    // SequentialCommas.
                    selectedItemText = EditingPersona?.Positions?.ToList()?.SequentialCommas();
                }

                // Stored in the field so PositonSelected can find this model in Items later.
                positionsPicker = new BottomSheetPickerModel()
                {
                    Title = AppRes.Positions,
                    ShowPickerBottomSheet = new Command(GetAndOpenPositions),
                    SelectedItemText = selectedItemText,
                    ShowSeparator = false
                };
                return positionsPicker;
            }
            else
            {
                return null;
            }
        }

        [RelayCommand]
        protected virtual void PositonSelected(PickerItemModel position)
        {
            // Flips the check and writes the row back to its own index, so the collection raises a
            // replace notification.
            position.IsItemSelected = !position.IsItemSelected;
            Positions[Positions.IndexOf(position)] = position;

            // Toggles the abbreviation's membership in the selection.
            if (selectedPositions.Contains(position.ItemAbbrev))
            {
                selectedPositions.Remove(position.ItemAbbrev);
            }
            else
            {
                selectedPositions.Add(position.ItemAbbrev);
            }

            // The index is evaluated before the call, so it finds the old picker. The new model
            // then replaces it and becomes the field value.
            Items[Items.IndexOf(positionsPicker)] = SetGetPositionsPickerModel(selectedPositions.SequentialCommas());
        }

        protected virtual void GetAndOpenPositions()
        {
            // Rows are built only on the first open after a load.
            if (Positions?.Count == 0)
            {
                // This local hides the field: the initial checks come from the persona's stored
                // positions, not from the current selection.
                var selectedPositions = EditingPersona?.Positions?.ToList();

                foreach (var sportPosition in sportPositions)
                {
                    Positions.Add(new PickerItemModel()
                    {
                        ItemTitle = sportPosition.Name,
                        ItemAbbrev = sportPosition.Abbreviation,
                        IsItemSelected = selectedPositions?.Contains(sportPosition.Abbreviation) ?? false,
                    });
                }

                var itemCount = sportPositions.Count;
                // Forty per row plus 100, capped at 600. For example, 5 positions give 300, and 13
                // give 620, which is capped to 600.
                var popupHeight = (double)((itemCount * 40) + 100);
                var height = popupHeight >= 600 ? 600 : popupHeight;
                PositionsViewHeight = height;
            }

            ViewManager?.ShowPositionsBottomView();
        }

        protected virtual void AddGenderPicker()
        {
            Items.Add(new HeaderCellModel());
            Items.Add(SetGetGenderPickerModel());
        }

        protected virtual BottomSheetPickerModel SetGetGenderPickerModel(string selectedItemText = null)
        {
            // Edit mode looks up the attribute whose key matches the localized gender label,
            // ignoring case, and uses empty text when there is none.
            if (selectedItemText == null && IsEditProfile)
            {
                selectedItemText = EditingPersona?.ExtendedAttributes?.FirstOrDefault(x => string.Equals(x.Key, AppRes.Gender, StringComparison.InvariantCultureIgnoreCase))?.Value;

                selectedItemText = selectedItemText ?? string.Empty;
            }

            genderPicker = new BottomSheetPickerModel()
            {
                Title = AppRes.Gender,
                ShowPickerBottomSheet = new Command(() => {
                    // Shows the gender bottom view from a Task.Run thread-pool task.
                    Task.Run(() => {
                        ViewManager?.GenderBottomView(true);
                    });
                }),
                SelectedItemText = selectedItemText
            };
            return genderPicker;
        }

        [RelayCommand]
        protected virtual void GenderSelected(PickerItemModel gender)
        {
            // Replaces the old gender picker with one showing the chosen title, then hides the
            // sheet.
            Items[Items.IndexOf(genderPicker)] = SetGetGenderPickerModel(gender.ItemTitle);
            Task.Run(() => {
                ViewManager?.GenderBottomView(false);
            });
        }

        protected virtual void AddBirthDatePicker()
        {
            // Defaults to today. Edit mode uses the stored date of birth when it parses, and
            // unparseable text keeps today.
            var selectedBirthDate = DateTime.Today;

            if (IsEditProfile)
            {
                var birthDateValue = EditingPersona?.ExtendedAttributes?.FirstOrDefault(x => 
                    string.Equals(x.Key, AppRes.DateOfBirth, StringComparison.InvariantCultureIgnoreCase))?.Value;

                birthDateValue = birthDateValue ?? string.Empty;

                if (DateTime.TryParse(birthDateValue, out var birthDate))
                {
                    selectedBirthDate = birthDate;
                }
            }

            birthDatePicker = new DatePickerModel()
            {
                HeaderTitle = AppRes.DateOfBirth,
                SelectedDate = selectedBirthDate,
            };

            Items.Add(birthDatePicker);
        }

        protected virtual bool AreAllFieldsValid()
        {
            // First and last names are required in every mode.
            var isFirstNameValid = GenericEntryViewUtil.IsRequiredEditFieldValid(Items, FirstNameEntry);
            var isLastNameValid = GenericEntryViewUtil.IsRequiredEditFieldValid(Items, LastNameEntry);

            var isEmailValid = true;

            if (!IsEditProfile)
            {
                // Email is checked only when adding. The format result is passed to the required
                // check, whose third argument is true when the format is bad.
                var isEmailFormatTypeValid = EmailEntry?.Value?.IsValidEmailAddress() == true;
                //email is validated when adding another player (they still need an email)
                var isEmailRequiredValid = GenericEntryViewUtil.IsRequiredEditFieldValid(Items, EmailEntry, !isEmailFormatTypeValid);

                isEmailValid = isEmailFormatTypeValid && isEmailRequiredValid;
            }

            return isEmailValid && isFirstNameValid && isLastNameValid;
        }
        #endregion

        #region API Calls / Action Methods

        private async Task SaveProfile()
        {
            // An invalid form stops here and no request is sent.
            if (!AreAllFieldsValid()) return;

            await ExecuteTaskWithLoadingAsync(async () =>
            {
                await UpdateOrAddRosterMember();
            });

            // Goes up one level with the ".." route once the loading wrapper has finished.
            await Navigation.NavigateBackAsync(null, "..");
        }

        protected virtual async Task UpdateOrAddRosterMember()
        {
            // Name joins first and last with a space. For example, "Ana" and "Lee" give "Ana Lee".
            RosteringPersonaRequest request = new RosteringPersonaRequest()
            {
                JerseyNumber = JerseyNumberEntry?.Value,
                Positions = selectedPositions,
                TeamPermissions = TeamPermissions.ToList(),
                RosterRole = IsStaff ? "staff" : "player",
                Invitation = new RosterInvitation ()
                {
                    EmailAddress = EmailEntry?.Value
                },
                Name = $"{FirstNameEntry?.Value} {LastNameEntry?.Value}",
                ExtendedAttributes = GetExtendedAttributes()
            };

            // A save the server refuses (the service gives null) is reported rather than passed
            // off as saved.
            if (IsEditProfile)
            {
                var updatedPersona = await RosterService.UpdateRosteringPersonaByIdAsync(EditingPersona.Id, request);
                if (updatedPersona == null)
                {
                    Alerts.DisplayAlert(AppRes.SomethingWentWrong);
                    return;
                }
                // Broadcasts the server's updated persona to other recipients.
                WeakReferenceMessenger.Default.Send(new RosterMemberUpdateItemMessage(updatedPersona));
            }
            else
            {
                // RosterId is only set when adding a member.
                request.RosterId = RosterId;
                if (await RosterService.AddRosteredPersonaAsync(request) == null)
                {
                    Alerts.DisplayAlert(AppRes.SomethingWentWrong);
                    return;
                }
            }

            // Reloads the team's first roster with true as the second argument and discards the
            // result.
            _ = await RosterService.GetTeamRosterByIdAsync(Team?.Rosters?.FirstOrDefault()?.Id, true);
        }

        protected virtual List<ExtendedAttribute> GetExtendedAttributes()
        {
            var extendedAttributes = new List<ExtendedAttribute>();

            // Gender is sent only when the picker text is not blank.
            if (!string.IsNullOrWhiteSpace(genderPicker?.SelectedItemText))
            {
                extendedAttributes.Add(new ExtendedAttribute() { Key = AppRes.Gender, Value = genderPicker.SelectedItemText });
            }

            // Date of birth is sent only when it differs from today, in MM/dd/yyyy format. For
            // example, 3 February 2010 becomes "02/03/2010".
            if (birthDatePicker?.SelectedDate != DateTime.Today)
            {
                extendedAttributes.Add(new ExtendedAttribute() { Key = AppRes.DateOfBirth, Value = birthDatePicker?.SelectedDate.ToString("MM/dd/yyyy") });
            }

            if (IsStaff)
            {
                if (!string.IsNullOrWhiteSpace(StaffRoleEntry?.Value))
                {
                    // Saved under "title", the key AddProfileInfoField reads back when editing.
                    extendedAttributes.Add(new ExtendedAttribute() { Key = "title", Value = StaffRoleEntry?.Value });
                }
            }

            return extendedAttributes;
        }
        #endregion

        #region Receive Messages
        public virtual void Receive(TeamPermissionsUpdateMessage updateMessage)
        {
            // Messages without a TeamPermissions value are ignored.
            if (updateMessage?.Value is TeamPermissions teamPermissions)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Copies the current entry values into the persona and saved fields, which the
                    // setup methods read when they build new entries on reload.
                    EditingPersona.FirstName = FirstNameEntry?.Value;
                    EditingPersona.LastName = LastNameEntry?.Value;
                    EditingPersona.JerseyNumber = JerseyNumberEntry?.Value;
                    savedEmail = EmailEntry?.Value;
                    savedStaffRole = StaffRoleEntry?.Value;

                    // Edit mode stores the permissions on the persona, where
                    // GetStaffPermissionsView loads them from. Add mode replaces the whole local
                    // set.
                    if (IsEditProfile)
                    {
                        EditingPersona.TeamPermissions = teamPermissions.ToList();
                    }
                    else
                    {
                        TeamPermissions = teamPermissions;
                    }

                    ReloadPage();
                });
            }
        }
        #endregion
    }
}
