/*
 * Backs a team roster page. It fetches the team's first roster through RosterService, keeps the
 * personas whose role matches the player or staff view, sorts them and turns each into a list cell
 * in Items. The built list for each view is cached in playerItems or staffItems, and LoadPageAsync
 * reuses it until forceUpdate is set; the sort action, the add-member action and a force-update
 * message all set it. Messages from WeakReferenceMessenger patch or remove single cells in place.
 * The class also serves as its own ad manager, clearing loading flags or dropping ad cells as ads
 * arrive or fail.
 */
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Ads;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvaNix.Platforms.Views;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.ViewModels;
using LanvaNix._Common.Utils;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace LanvaNix.Features.Roster
{
    [QueryProperty(nameof(Team), "TSTeam")]
    public partial class RosterViewModel : BaseViewModel, IRecipient<TeamRosterUpdateItemMessage>, IRecipient<TeamRosterDeleteItemMessage>, IRecipient<TeamRosterForceUpdateMessage>, IAdManager
    {
        /// <summary>
        /// The list the page binds to. Each load assigns a new collection, then either swaps in a
        /// cached list or fills it from the roster.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ViewItem> items;
        [ObservableProperty]
        private string teamName;
        [ObservableProperty]
        private bool isAdmin;
        [ObservableProperty]
        private bool isStaffView;
        [ObservableProperty]
        private TabBarActionModel tabBarItems;
        [ObservableProperty]
        private BaseAdViewItem adsViewItem;
        /// <summary>
        /// Per-view caches. After a load that builds roster cells, Items itself (the same instance)
        /// is stored in one of these, so later edits to Items also reach the cache.
        /// </summary>
        protected ObservableCollection<ViewItem> playerItems;
        protected ObservableCollection<ViewItem> staffItems;
        /// <summary>
        /// Last roster fetched. Its Id is passed along when navigating to member details and to
        /// member creation.
        /// </summary>
        protected Services.Model.Roster teamRoster;
        /// <summary>
        /// Makes the next LoadPageAsync skip the caches and ask the service for fresh data. It is
        /// cleared only at the end of a load that built roster cells.
        /// </summary>
        protected bool forceUpdate;
        /// <summary>
        /// Bundles the per-persona values shared by active, pending and missing-email cells, so
        /// each cell builder only copies fields and adds its own commands.
        /// </summary>
        protected record RosterPersonaViewItemRecord(Avatar Avatar, string PersonaName, string PersonaId,
            RosterPersona RosterPersona,
            string SecondaryText, string Email,
            Command OnCellClickedCommand, Command OnEditEmailCommand);

        /// <summary>
        /// Count of roster cells placed between ad cells in AddAdsItems.
        /// </summary>
        private const int AdsIntervalValue = 6;

        public TSTeam Team { get; set; }
        public IRosterViewManager ViewManager { get; set; }
        protected RosterService RosterService { get; }
        /// <summary>
        /// Decides whether tapping a member opens details and whether active cells show their
        /// action icon. It is false when Team is null.
        /// </summary>
        protected bool IsRosterDetailsAccessAllowed
        {
            get
            {
                return Team != null && (Team.IsMyTeam() || Team.IsOrgAdmin || (Team.TeamPermissions?.HasFullAccess ?? false));
            }
        }
        /// <summary>
        /// Compared case-insensitively against each persona's RosterRole in SetRosterItems, so
        /// IsStaffView alone selects which personas are listed.
        /// </summary>
        protected string RosterRoleFilterType
        {
            get => IsStaffView ? AppRes.Staff.ToLower() : AppRes.Player.ToLower();
        }
        /// <summary>
        /// Holds the label picked in SortRosterAsync. SortItemsByType matches it against the same
        /// localized labels, so it must be one of those resource strings.
        /// </summary>
        protected string sortByType = AppRes.FirstName; // defaults first name
        /// <summary>
        /// Registers for the three roster messages and creates the page-level ad item in a loading
        /// state, with this view model as its ad manager.
        /// </summary>
        public RosterViewModel(RosterService rosterService)
        {
            RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
            WeakReferenceMessenger.Default.Register<TeamRosterUpdateItemMessage>(this);
            WeakReferenceMessenger.Default.Register<TeamRosterForceUpdateMessage>(this);
            WeakReferenceMessenger.Default.Register<TeamRosterDeleteItemMessage>(this);
            AdsViewItem = new BaseAdViewItem
            {
                EventCategory = EventCategory.Roster,
                AdManager = this,
                IsLoading = true
            };
        }
        /// <summary>
        /// A fresh Items is assigned first, so each early return below leaves the page showing
        /// either a cached list or just an empty cell.
        /// </summary>
        protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            Items = new();
            // Without a forced update, a list already built for the current view is reused and no
            // service call is made.
            if (!forceUpdate)
            {
                if (IsStaffView && staffItems != null)
                {
                    Items = staffItems;
                    return;
                }

                if (!IsStaffView && playerItems != null)
                {
                    Items = playerItems;
                    return;
                }
            }
            else
            {
                // A forced update drops both caches, because a new sort order or a roster change
                // makes the other view's list stale as well.
                staffItems = null;
                playerItems = null;
            }
            TeamName = this.Team?.Name ?? string.Empty;
            IsAdmin = (this.Team?.IsOrgAdmin ?? false) || (this.Team?.TeamPermissions?.HasFullAccess ?? false);
            SetTabBar();
            // A team with no rosters gets an empty cell. No cache is stored and forceUpdate is
            // left unchanged, so the next load tries again.
            if (this.Team?.Rosters.Count == 0)
            {
                AddEmptyCell();
                return;
            }
            // Only the team's first roster is loaded, and forceUpdate is passed on to the service.
            teamRoster = await RosterService.GetTeamRosterByIdAsync(this.Team?.Rosters?.FirstOrDefault()?.Id, forceUpdate);
            // An empty roster also ends with an empty cell and no cache.
            if (teamRoster == null || teamRoster?.RosterPersonas?.Count == 0)
            {
                AddEmptyCell();
                return;
            }
            // The built list is cached under the view it was built for.
            SetRosterItems();
            if (IsStaffView)
            {
                staffItems = Items;
            }
            else
            {
                playerItems = Items;
            }
            // Reset only here, after a load that reached the roster data.
            forceUpdate = false;
        }
        /// <summary>
        /// Puts an ad cell after every six roster cells. With 12 items: an ad is inserted at 6 (13
        /// items), then i becomes 13, which equals Count, so a second ad is appended at the end.
        /// With 14 items, ads go in at 6 and 13, i reaches 20 against Count 16, and nothing is
        /// appended.
        /// </summary>
        protected virtual void AddAdsItems()
        {
            // Builds a separate 300 by 100 banner item for each slot.
            AdViewItem CreateAdViewItem() => new AdViewItem
            {
                UnitId = RemoteConfig.AppAdsBannerUnitId,
                Height = 100,
                Width = 300,
                IsLoading = true,
                AdManager = this,
                EventCategory = EventCategory.TeamsList
            };
            var i = AdsIntervalValue;
            for (; i < Items.Count; i += AdsIntervalValue + 1)
            {
                Items.Insert(i, CreateAdViewItem());
            }
            if (i == Items.Count)
            {
                Items.Add(CreateAdViewItem());
            }
        }
        /// <summary>
        /// Shows the staff or player empty-state text, according to the current view.
        /// </summary>
        protected virtual void AddEmptyCell()
        {
            var title = IsStaffView ? AppRes.StaffRosterEmptyTitle : AppRes.PlayerRosterEmptyTitle;
            var msg = IsStaffView ? AppRes.StaffRosterEmptyMessage : AppRes.PlayerRosterEmptyMessage;
            Items.Add(new EmptyCell()
            {
                PrimaryText = title,
                SecondaryText = msg
            });
        }
        /// <summary>
        /// Builds the tab bar only once, so later loads keep the sort icon state set by
        /// SortRosterAsync. The sort action is always first, which is why SortRosterAsync can use
        /// ActionItems[0]. Full roster permission adds a spacer and an add button that opens
        /// AddNewMemberFABAsync. Granular-permission staff get an add button, built with the true
        /// flag, that only shows a limited-access toast.
        /// </summary>
        protected virtual void SetTabBar()
        {
            ObservableCollection<TabBarActionItem> tabBarItems;
            if (TabBarItems == null)
            {
                tabBarItems = new ObservableCollection<TabBarActionItem>
                {
                    new TabBarActionItem
                    {
                        ActionItemImage = ImageResourceManager.SortOutlineBlue,
                        TapCommand = new AsyncRelayCommand(SortRosterAsync)
                    }
                };

                if (Team?.TeamPermissions?.CanRoster ?? false)
                {
                    tabBarItems.Add(new TabBarActionItem
                    {
                        IsEmptySpace = true
                    });

                    tabBarItems.Add(new TabBarActionItem()
                    {
                        ActionItemTitle = AppRes.Add,
                        ActionItemImage = ImageResourceManager.AddPerson,
                        TapCommand = new AsyncRelayCommand(AddNewMemberFABAsync)
                    });
                }
                else if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
                {
                    tabBarItems.Add(new TabBarActionItem
                    {
                        IsEmptySpace = true
                    });

                    tabBarItems.Add(new TabBarActionItem(true)
                    {
                        ActionItemTitle = AppRes.Add,
                        ActionItemImage = ImageResourceManager.AddPerson,
                        TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
                    });
                }

                // The model is assigned on the main thread because the page binds to it. The call
                // is not awaited, so the assignment can land after the rest of the load has run.
                Microsoft.Maui.ApplicationModel.MainThread.InvokeOnMainThreadAsync(() =>
                {
                    TabBarItems = new TabBarActionModel(tabBarItems);
                });
            }
        }
        protected virtual async Task ShowLimitedAccessToastAsync()
        {
            await Toast.Make(AppRes.LimitedAccessContactAdmin, ToastDuration.Long).Show();
        }
        /// <summary>
        /// Users with CanRoster see two sections, each with its own header and sorted separately:
        /// members whose invitation status is not accepted (compared case-insensitively) come
        /// first, then the accepted ones. Everyone else sees one flat, sorted list of active-style
        /// cells with no headers.
        /// </summary>
        protected virtual void SetRosterItems()
        {
            var rosterMembers = teamRoster?.RosterPersonas?.Where(x => x.RosterRole.EqualsIgnoreCase(RosterRoleFilterType));
            if (rosterMembers?.Any() != true)
            {
                AddEmptyCell();
                return;
            }
            if (this.Team.TeamPermissions != null && this.Team.TeamPermissions.CanRoster)
            {
                var pendingMembers = rosterMembers?.Where(x => !(x.Invitation?.Status).EqualsIgnoreCase("accepted"));
                if (pendingMembers != null && pendingMembers.Any())
                {
                    pendingMembers = SortItemsByType(pendingMembers);
                    AddPendingMembers(pendingMembers);
                }

                var activeMembers = rosterMembers?.Where(x => (x.Invitation?.Status).EqualsIgnoreCase("accepted"));
                if (activeMembers != null && activeMembers.Any())
                {
                    activeMembers = SortItemsByType(activeMembers);
                    AddActiveMembers(activeMembers);
                }
            }
            else
            {
                // Without roster permission, pending and accepted members are shown the same way
                // and mixed in a single sort order.
                rosterMembers = SortItemsByType(rosterMembers);
                rosterMembers?
                    .Select(x => GetRosterPersonaViewItemRecord(x))?
                    .Select(GetRosterActiveMemberItem)?
                    .ToList()?
                    .ForEach(Items.Add);
            }
        }
        #region Pending
        /// <summary>
        /// Adds a header with no subtext, then one active cell per persona, in the order given.
        /// </summary>
        protected virtual void AddActiveMembers(IEnumerable<RosterPersona> activeMembers)
        {
            var pendingHeader = IsStaffView ? AppRes.ActiveStaff : AppRes.ActivePlayers;
            AddHeaderCell(pendingHeader, "");
            activeMembers?
                    .Select(x => GetRosterPersonaViewItemRecord(x))?
                    .Select(GetRosterActiveMemberItem)?
                    .ToList()?
                    .ForEach(Items.Add);
        }
        /// <summary>
        /// Members with no invitation email come first, as missing-email cells with an add-email
        /// link. Members with an email follow, as pending cells offering resend and edit. Each
        /// group keeps the incoming sort order, and every persona lands in exactly one group.
        /// </summary>
        protected virtual void AddPendingMembers(IEnumerable<RosterPersona> pendingMembers)
        {
            var pendingHeader = IsStaffView ? AppRes.PendingStaff : AppRes.PendingPlayers;
            var subheaderTitle = AppRes.Playerswhohavenotclaimedtheirteaminvite;
            AddHeaderCell(pendingHeader, subheaderTitle);
            // This query is lazy, so each of the two passes below builds its own records and
            // commands.
            var pendingRecords = pendingMembers?.Select(GetRosterPersonaViewItemRecord);
            pendingRecords
                ?.Where(x => string.IsNullOrWhiteSpace(x?.Email))
                .Select(GetMemberMissingEmailViewItem)
                .ToList()
                .ForEach(Items.Add);
            pendingRecords
                ?.Where(x => !string.IsNullOrWhiteSpace(x?.Email))
                .Select(GetRosterPendingMemberViewItem)
                .ToList()
                .ForEach(Items.Add);
        }
        /// <summary>
        /// A missing image, name or id becomes an empty string. The avatar color follows the
        /// current light or dark theme. The edit-email command passes true as isAddingEmail when
        /// the persona has no invitation email, so EditEmail shows add wording and calls the add
        /// endpoint instead of the update endpoint.
        /// </summary>
        protected virtual RosterPersonaViewItemRecord GetRosterPersonaViewItemRecord(RosterPersona rosterPersona)
        {
            string profileImage = rosterPersona?.Headshot?.ImageUrls?.Large ?? string.Empty;
            string initials = rosterPersona.Name.GetInitials() ?? string.Empty;
            var avatar = new Avatar { ImageUrl = profileImage, PlaceholderLetters = initials };
            avatar.AvatarColor = AppThemeUtil.CurrentTheme == AppTheme.Light ? ColorUtil.GetColorFromResource("PrimaryLight") : ColorUtil.GetColorFromResource("PrimaryDark");
            string PersonaName = rosterPersona?.Name ?? string.Empty;
            string PersonaId = rosterPersona?.Id ?? string.Empty;
            string SecondaryText = IsStaffView ? GetStaffSecondaryText(rosterPersona) : GetPlayerSecondaryText(rosterPersona);
            string Email = rosterPersona?.Invitation?.EmailAddress ?? string.Empty;
            Command OnCellClickedCommand = new(() => NavigateToMemberDetails(rosterPersona));
            bool hasEmail = !string.IsNullOrWhiteSpace(Email);
            Command OnEditEmailCommand = new(() => EditEmail(rosterPersona, !hasEmail));
            return new RosterPersonaViewItemRecord(avatar, PersonaName, PersonaId, rosterPersona, SecondaryText, Email, OnCellClickedCommand, OnEditEmailCommand);
        }
        protected virtual ViewItem GetRosterPendingMemberViewItem(RosterPersonaViewItemRecord personaViewItemRecord)
        {
            // Each pending cell gets its own resend command, bound to that persona's id.
            Command OnResendInviteClickCommand = new(() => ResendInvite(personaViewItemRecord?.PersonaId));
            return new RosterPendingMemberItem
            {
                Avatar = personaViewItemRecord?.Avatar,
                PrimaryText = personaViewItemRecord?.PersonaName,
                PersonaId = personaViewItemRecord?.PersonaId,
                SecondaryText = personaViewItemRecord?.SecondaryText,
                EmailAddress = personaViewItemRecord?.Email,
                OnCellClickCommand = personaViewItemRecord?.OnCellClickedCommand,
                OnResendInviteClickCommand = OnResendInviteClickCommand,
                OnEditEmailClickCommand = personaViewItemRecord?.OnEditEmailCommand
            };
        }

        /// <summary>
        /// Builds the cell shown for pending members without an email. Its add-email link reuses
        /// the record's edit command, which already carries the adding flag.
        /// </summary>
        protected virtual ViewItem GetMemberMissingEmailViewItem(RosterPersonaViewItemRecord personaViewItemRecord)
        {
            return new RosterMemberMissingEmailItem
            {
                Avatar = personaViewItemRecord?.Avatar,
                PrimaryText = personaViewItemRecord?.PersonaName,
                PersonaId = personaViewItemRecord?.PersonaId,
                ErrorMessage = AppRes.MissingEmailAddress,
                LinkTitle = AppRes.AddEmail,
                SecondaryText = personaViewItemRecord?.SecondaryText,
                OnCellClickCommand = personaViewItemRecord?.OnCellClickedCommand,
                OnAddEmailClickCommand = personaViewItemRecord?.OnEditEmailCommand
            };
        }

        /// <summary>
        /// Declared async void because it runs from a Command. A blank or cancelled prompt does
        /// nothing, and an invalid address only shows an alert. When the request succeeds and a
        /// matching cell is found, the cell is updated and a success toast is shown. Otherwise an
        /// error alert appears, even if the request itself succeeded.
        /// </summary>
        protected virtual async void EditEmail(RosterPersona persona, bool isAddingEmail = false)
        {
            var title = string.Format(AppRes.EditPersonsEmailAddress, persona?.FirstName);
            var subTitle = AppRes.EnterANewEmailAddressAndResendTeamInvite;
            if (isAddingEmail)
            {
                title = string.Format(AppRes.AddPersonsEmailAddress, persona?.FirstName);
                subTitle = AppRes.EnterAnEmailAddressAndSendTeamInvite;
            }
            var newEmail = await Shell.Current.DisplayPromptAsync(
                    title,
                    subTitle,
                    AppRes.SendInvite,
                    AppRes.Cancel,
                    AppRes.EmailEntryLabel,
                    initialValue: string.Empty);
            if (!string.IsNullOrWhiteSpace(newEmail))
            {
                if (!newEmail.IsValidEmailAddress())
                {
                    Alerts.DisplayAlert(AppRes.InvalidEmailAddress);
                    return;
                }
                bool requestWasSuccesful = false;
                var model = new RosterInviteRemindResponse();
                model.EmailAddress = newEmail;
                if (isAddingEmail)
                {
                    requestWasSuccesful = await RosterService.AddRosteredPersonaEmailAddressAsync(persona?.Id, model);
                }
                else
                {
                    requestWasSuccesful = await RosterService.UpdateRosteredPersonaEmailAddressAsync(persona?.Id, model);
                }
                // The cell is looked up by persona id among RosterActiveMemberItem cells in the
                // current list.
                var oldItem = Items?.OfType<RosterActiveMemberItem>().FirstOrDefault(x => x.PersonaId == persona.Id);
                if (requestWasSuccesful && oldItem != null)
                {
                    var pos = Items.IndexOf(oldItem);
                    if (isAddingEmail)
                    {
                        // When adding an email, the cell at the same position is replaced by a
                        // pending cell rebuilt from the persona, so its place in the list is kept.
                        Items.RemoveAt(pos);
                        var personaViewItemRecord = GetRosterPersonaViewItemRecord(persona);
                        var newItem = GetRosterPendingMemberViewItem(personaViewItemRecord);
                        Items?.Insert(pos, newItem);
                    }
                    else
                    {
                        (oldItem as RosterPendingMemberItem).EmailAddress = newEmail;
                        // Writing the item back to its slot raises a replace notification, so the
                        // bound list redraws the cell.
                        Items[pos] = oldItem;
                    }
                    // Starts a forced roster fetch in the service without waiting for it. Items is
                    // not rebuilt from the result here.
                    _ = RosterService.GetTeamRosterByIdAsync(this.Team?.Rosters?.FirstOrDefault()?.Id, true);
                    await Toast.Make(AppRes.InviteSentSuccesfully).Show();
                }
                else
                {
                    Alerts.DisplayAlert(AppRes.Error);
                }
            }
        }
        #endregion
        #region Rosters
        /// <summary>
        /// Does nothing without detail access. Otherwise it passes the team, the persona and the
        /// loaded roster's id to the detail page.
        /// </summary>
        protected virtual void NavigateToMemberDetails(RosterPersona persona)
        {
            if (IsRosterDetailsAccessAllowed)
            {
                Navigation.NavigateTo(Routes.Instance.TeamRosterMemberDetailRoute,
                RosterMemberDetailQueryProperty.Create(this.Team, persona, teamRoster.Id));
            }
        }
        /// <summary>
        /// Runs the reminder request under the loading indicator, then shows either the sent
        /// message or a generic failure message.
        /// </summary>
        protected virtual void ResendInvite(string memberId)
        {
            ExecuteTaskWithLoading(async () =>
            {
                var requestWasSuccesful = await RosterService.RosterInviteRemindByIdAsync(memberId);
                var msg = requestWasSuccesful ? AppRes.InviteSentSuccesfully : AppRes.SomethingWentWrong;
                Alerts.DisplayAlert(msg);
            });
        }
        /// <summary>
        /// The action icon is shown only when the user may open member details.
        /// </summary>
        protected virtual ViewItem GetRosterActiveMemberItem(RosterPersonaViewItemRecord personaViewItemRecord)
        {
            return new RosterActiveMemberItem
            {
                Avatar = personaViewItemRecord?.Avatar,
                PersonaId = personaViewItemRecord?.PersonaId,
                PrimaryText = personaViewItemRecord?.PersonaName,
                SecondaryText = personaViewItemRecord?.SecondaryText,
                IsActionIconVisible = IsRosterDetailsAccessAllowed,
                OnCellClickCommand = personaViewItemRecord?.OnCellClickedCommand
            };
        }
        /// <summary>
        /// Uses the first extended attribute whose key is "title" or the localized staff role,
        /// case-insensitively. The result is empty when there is none.
        /// </summary>
        protected virtual string GetStaffSecondaryText(RosterPersona staff)
        {
            return staff?.ExtendedAttributes?.FirstOrDefault(x => x.Key.EqualsIgnoreCase("title") || x.Key.EqualsIgnoreCase(AppRes.StaffRole))?.Value ?? string.Empty;
        }
        /// <summary>
        /// Jersey "7" with positions gives "#7 - " followed by the SequentialCommas text. Without a
        /// jersey, only the positions text is used. With neither, the result is empty.
        /// </summary>
        protected virtual string GetPlayerSecondaryText(RosterPersona player)
        {
            var secondaryText = string.Empty;
            var hasJerseyNumber = !string.IsNullOrWhiteSpace(player?.JerseyNumber);
            if (hasJerseyNumber)
            {
                secondaryText = "#" + player?.JerseyNumber;
            }
            if (player?.Positions?.Count > 0)
            {
                string positions = player.Positions.ToList().SequentialCommas();
                secondaryText += hasJerseyNumber ? " - " : string.Empty;
                secondaryText += positions;
            }
            return secondaryText;
        }
        /// <summary>
        /// Jersey sort puts numeric jerseys first in ascending order, because sorting the parse
        /// result descending puts true first. Non-numeric ones follow, all keyed at int.MaxValue,
        /// keeping their prior order since OrderBy is stable. Example: "12", "3", "A", "" becomes
        /// 3, 12, A, "". Any label other than last name or jersey falls back to first then last
        /// name. Null input returns null.
        /// </summary>
        protected virtual IEnumerable<RosterPersona> SortItemsByType(IEnumerable<RosterPersona> members)
        {
            if (sortByType.EqualsIgnoreCase(AppRes.LastName))
            {
                return members?.OrderBy(x => x.LastName).ThenBy(x => x.FirstName);
            }
            else if (sortByType.EqualsIgnoreCase(AppRes.JerseyNumber))
            {
                return members?.OrderByDescending(x => int.TryParse(x.JerseyNumber, out _))
                    .ThenBy(x => int.TryParse(x.JerseyNumber, out int number) ? number : int.MaxValue);
            }
            return members?.OrderBy(x => x.FirstName).ThenBy(x => x.LastName);
        }
        #endregion
        #region FAB Actions
        /// <summary>
        /// Shares the app's fixed share message through the platform share sheet.
        /// </summary>
        [RelayCommand]
        protected virtual void ShareTeam()
        {
            ShareUtil.ShareText(AppRes.ShareAppMessage);
        }
        /// <summary>
        /// Jersey number is offered only in the player view. Dismissing the sheet or picking
        /// anything outside the list leaves the sort unchanged. Any choice other than first name
        /// fills the sort icon. The reload is forced so the cached lists are rebuilt in the new
        /// order.
        /// </summary>
        [RelayCommand]
        protected virtual async Task SortRosterAsync()
        {
            var buttonOptions = new List<string>() { AppRes.FirstName, AppRes.LastName };
            if (!IsStaffView)
            {
                buttonOptions.Add(AppRes.JerseyNumber);
            }
            var action = await Alerts.DisplayActionSheetAsync(AppRes.SortBy, null, null, buttonOptions.ToArray());
            if (buttonOptions.Contains(action))
            {
                sortByType = action;
                if (action != AppRes.FirstName)
                {
                    TabBarItems.ActionItems[0].ActionItemImage = ImageResourceManager.SortFillBlue;
                }
                else
                {
                    TabBarItems.ActionItems[0].ActionItemImage = ImageResourceManager.SortOutlineBlue;
                }
                forceUpdate = true;
                await ExecuteTaskWithLoadingAsync(async () =>
                {
                    await LoadPageAsync(new(false, false));
                });
            }
        }
        /// <summary>
        /// Lets the user choose between adding a player or a staff member and opens the create page
        /// with the team and the roster id. forceUpdate is set after navigation, so the next load
        /// refetches the roster and shows the new member.
        /// </summary>
        protected virtual async Task AddNewMemberFABAsync()
        {
            var buttonOptions = new List<string>() { AppRes.Player, AppRes.Staff };
            var action = await Alerts.DisplayActionSheetAsync(null, null, null, buttonOptions.ToArray());
            if (buttonOptions.Contains(action))
            {
                var isStaff = action == AppRes.Staff;
                await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditMemberRoute,
                    RosterMemberCreateQueryProperty.Create(this.Team, null, null, isStaff, null, null, null, teamRoster?.Id));
                forceUpdate = true;
            }
        }
        #endregion
        /// <summary>
        /// Appends a section header cell to Items. The secondary text defaults to empty.
        /// </summary>
        protected virtual void AddHeaderCell(string title, string secondary = "")
        {
            var item = new HeaderCellModel
            {
                PrimaryText = title,
                SecondaryText = secondary
            };
            Items.Add(item);
        }
        /// <summary>
        /// Only the avatar image URL of the matching active cell is updated. The position is taken
        /// before switching to the main thread, and writing the slot back raises a replace
        /// notification so the cell redraws.
        /// </summary>
        public virtual void Receive(TeamRosterUpdateItemMessage message)
        {
            var oldItem = Items?.OfType<RosterActiveMemberItem>().FirstOrDefault(x => x.PersonaId.Equals(message.Value.Id));
            if (oldItem != null)
            {
                var pos = Items.IndexOf(oldItem);
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    var model = oldItem as RosterActiveMemberItem;
                    model.Avatar.ImageUrl = message.Value?.Headshot?.ImageUrls?.Large;
                    Items[pos] = model;
                });
            }
        }
        /// <summary>
        /// Ignores a null message or value. Otherwise the matching active cell is removed on the
        /// main thread, and because the cache holds the same instance as Items, the cached list
        /// loses it too.
        /// </summary>
        public virtual void Receive(TeamRosterDeleteItemMessage message)
        {
            if (message == null || message?.Value == null)
            {
                return;
            }
            var oldItem = Items?.OfType<RosterActiveMemberItem>().FirstOrDefault(x => x?.PersonaId == message?.Value?.Id);
            if (oldItem != null)
            {
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    Items.Remove(oldItem);
                });
            }
        }
        /// <summary>
        /// Only a true value matters. The flag is set on the main thread and takes effect on the
        /// next LoadPageAsync.
        /// </summary>
        public virtual void Receive(TeamRosterForceUpdateMessage message)
        {
            if (message?.Value != true)
            {
                return;
            }
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                forceUpdate = true;
            });
        }
        /// <summary>
        /// Unregisters every message registered in the constructor and drops the view manager
        /// before the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            ViewManager = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null item stops the page's ad loading animation. Otherwise the ad cell leaves its
        /// loading state. Both cases run on the main thread.
        /// </summary>
        public void DidReceiveAd(BaseAdViewItem viewItem)
        {
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                if (viewItem == null)
                {
                    ViewManager?.SetLoadingAdAnimation(false);
                    return;
                }
                viewItem.IsLoading = false;
            });
        }

        /// <summary>
        /// A null item stops the loading animation and hides the ads section. Otherwise the failed
        /// ad cell is removed from Items.
        /// </summary>
        public void DidFailToReceiveAd(BaseAdViewItem viewItem)
        {
            if (viewItem == null)
            {
                ViewManager?.SetLoadingAdAnimation(false);
                ViewManager?.CheckAdsSection(false);
                return;
            }
            viewItem.IsLoading = false;
            Items?.Remove(viewItem);
        }
    }
}
