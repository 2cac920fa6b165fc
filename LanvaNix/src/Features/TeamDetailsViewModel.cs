/*
 * Runs the team details screen. It decides whether the viewer sees the full public layout or a
 * private-team access prompt, then builds a flat list of rows and publishes it through Items. The
 * rows can include a fan banner, a next-event card, empty roster and schedule prompts, rows of
 * menu tiles and an ad. LoadPageAsync is the entry point, and on a first or forced load it runs
 * the roster and schedule checks before the popup, creator and menu steps, because those later
 * steps read EmptyRosterItem, EmptyScheduleItem, NextEventItem and the refreshed Team set by the
 * checks. Partial reloads come from query attributes or messenger messages and patch only
 * permissions or the schedule section of the existing list. Favorite, logo, RSVP and chat actions
 * change the shared Team or the event card in place and send team list messages.
 */
using Akavache;
using AsyncAwaitBestPractices;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Data;
using DevExpress.Data.XtraReports.Native;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Plugin.Maui.AppRating.Services;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Cells.Sliders;
using LanvaNix._Common.Components;
using LanvaNix._Common.Handlers;
using LanvaNix._Common.Messages;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Extensions;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.Chat;
using LanvaNix.Features.Gallery.Galleries;
using LanvaNix.Features.News.TeamNews;
using LanvaNix.Features.Roster;
using LanvaNix.Platforms.Views;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.RateApp;
using LanvaNix.Services.Realm.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Color = Microsoft.Maui.Graphics.Color;


namespace LanvaNix.Features
{
    [QueryProperty(nameof(Team), "TSTeam")]
    public partial class TeamDetailsViewModel : BaseQueryAttributableViewModel<TeamDetailsDataOptions>, IRecipient<EventChangedMessage>, IRecipient<TeamDetailsUpdateItemMessage>, IRecipient<EventRsvpChangedMessage>, IAdManager
    {
        /// <summary>
        /// Bound list of rows. Full loads and schedule updates replace it with a new collection.
        /// Event updates swap a single slot, and a failed ad is removed in place.
        /// </summary>
        [ObservableProperty]
        ObservableRangeCollection<ViewItem> items;
        [ObservableProperty]
        Avatar avatarImage;
        [ObservableProperty]
        bool isRefreshing;
        [ObservableProperty]
        string teamName;
        [ObservableProperty]
        string teamDescription;
        [ObservableProperty]
        bool isFavoriteTeam;
        [ObservableProperty]
        bool isOrgAdmin;
        [ObservableProperty]
        bool isTeamCreator;
        [ObservableProperty]
        bool isFanPopUpVisible;
        [ObservableProperty]
        bool isFavoriteTeamPopUpVisible;
        [ObservableProperty]
        bool isTeamPublic;
        [ObservableProperty]
        bool isTeamPrivate;
        [ObservableProperty]
        TabBarActionModel tabBarItems;
        /// <summary>
        /// Card for a next event ending within seven days, or for an event still in progress.
        /// VerifyScheduleAsync clears it at the start of each run and BuildCalendarEventItemAsync
        /// sets it. When it is null, no card is inserted.
        /// </summary>
        [ObservableProperty]
        EventCardViewItem _nextEventItem;
        [ObservableProperty]
        string attendeesViewSubheader;
        /// <summary>
        /// Height value for the attendee bottom view: 0.13 for the header plus 0.13 per attendee,
        /// computed in ShowAttendeeBottomView.
        /// </summary>
        [ObservableProperty]
        double attendeesViewHeight;


        /// <summary>
        /// Filled from the TSTeam query key. Several steps replace it with the object returned by a
        /// service, so the reference can change during a load.
        /// </summary>
        public TSTeam Team { get; set; }

        /// <summary>
        /// Page used to open the attendee bottom view. Dispose clears it, and it is only called
        /// through a null-conditional.
        /// </summary>
        public TeamDetailsPage ViewManager { get; internal set; }

        protected TeamService TeamService { get; }
        protected CalendarService CalendarService { get; }
        protected AuthenticationService AuthenticationService { get; }
        protected RosterService RosterService { get; }
        protected SECalendarRefitProviderServices CalendarProvider { get; }
        protected TeamChannelUnreadService TeamUnreadService { get; }
        protected SEPlayService SEPlayService { get; }
        protected IChatService ChatService { get; }
        /// <summary>
        /// Prompt shown in place of the Roster and Chat tiles. Null means the normal tiles are
        /// shown. UpdateScheduleSection looks up its position in Items by this reference.
        /// </summary>
        protected EmptyTeamDetailOption EmptyRosterItem { get; set; }
        /// <summary>
        /// Prompt shown in place of the Schedule tile, built only when the team has no events and
        /// the user may create them. Null means the Schedule tile is shown.
        /// </summary>
        protected EmptyTeamDetailOption EmptyScheduleItem { get; set; }
        protected UserPermission UserPermission { get; set; }

        /// <summary>
        /// Signed-in user's persona, loaded for private teams or by the creator check.
        /// RequestTeamAccess uses it to fill the request text.
        /// </summary>
        private Persona _userPersona;
        /// <summary>
        /// Kept so the star can be found in TabBarItems by reference and its image swapped after
        /// favoriting or unfavoriting.
        /// </summary>
        private TabBarActionItem _tabBarFavoriteItem;
        /// <summary>
        /// Set on every load. It makes CreateMenuItemsRows put two tiles per row instead of three.
        /// </summary>
        private bool _isSmallDevice;

        /// <summary>
        /// Throws ArgumentNullException for any null service. It then registers for three messenger
        /// messages. The weak-reference messenger does not keep this object alive, and Dispose
        /// unregisters it.
        /// </summary>
        public TeamDetailsViewModel(TeamService teamService, RosterService rosterService, CalendarService calendarService, SECalendarRefitProviderServices calendarProvider, AuthenticationService authenticationService, TeamChannelUnreadService teamUnreadService, SEPlayService sePlayService, IChatService chatService)
        {
            this.TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
            this.CalendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
            this.AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            this.CalendarProvider = calendarProvider ?? throw new ArgumentNullException(nameof(calendarProvider));
            this.RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
            this.TeamUnreadService = teamUnreadService ?? throw new ArgumentNullException(nameof(teamUnreadService));
            this.SEPlayService = sePlayService ?? throw new ArgumentNullException(nameof(sePlayService));
            this.ChatService = chatService ?? throw new ArgumentNullException(nameof(chatService));
            AttendeesViewSubheader = string.Empty;
            // Same value ShowAttendeeBottomView computes for the header alone.
            AttendeesViewHeight = 0.13;

            WeakReferenceMessenger.Default.Register<TeamDetailsUpdateItemMessage>(this);
            WeakReferenceMessenger.Default.Register<EventRsvpChangedMessage>(this);
            WeakReferenceMessenger.Default.Register<EventChangedMessage>(this);
            // Starts empty so lookups such as IndexOf in UpdateScheduleSection work before the
            // first content update.
            Items = new ObservableRangeCollection<ViewItem>();
        }

        /// <summary>
        /// Loads permissions and device size in parallel, then classifies the team. A public team
        /// on a first or forced load rebuilds every row. Other public loads run only the flagged
        /// partial updates and return early. A private team gets one access prompt. The final block
        /// goes through the executor, which sets the avatar, title, tab bar and Items together.
        /// </summary>
        protected override async Task LoadPageAsync(PageLoadArgs<TeamDetailsDataOptions> loadArgs, IPageLoadExecutor executor, CancellationToken token)
        {
            var userPermissionTask = AuthenticationService.GetUserPermissionAsync();
            var isSmallDeviceTask = AccessibilityUtils.IsSmallDeviceAsync();

            await Task.WhenAll(userPermissionTask, isSmallDeviceTask);

            // Reading Result does not block here, because WhenAll has already completed both
            // tasks.
            UserPermission = userPermissionTask.Result;
            _isSmallDevice = isSmallDeviceTask.Result;

            // Must follow the UserPermission assignment, because it reads the organization
            // permissions.
            SetTeamDisplayStatus();
            // Hide popups from previous visits
            IsFanPopUpVisible = false;
            IsFavoriteTeamPopUpVisible = false;

            var viewItems = new List<ViewItem>();

            if (IsTeamPublic)
            {
                if (loadArgs.FirstPageLoad || loadArgs.ForceDataLoad)
                {
                    // Runs first because these checks set EmptyRosterItem, EmptyScheduleItem and
                    // NextEventItem and may replace Team. The menu, fan and creator steps below
                    // read all of these.
                    await Task.WhenAll(VerifyRosterAsync(), VerifyScheduleAsync(loadArgs.ForceDataLoad));

                    // Runs concurrently, and two of these tasks add to the shared viewItems list.
                    // The fan banner is added before its method's first await, so it lands ahead
                    // of the menu tiles. SetMenuItemsAsync then inserts any empty prompts at index
                    // 0, ahead of the banner.
                    await Task.WhenAll(SetFavoriteTeamPopUpViewAsync(),
                                       SetFanViewingPopUpAsync(viewItems),
                                       SetIfCurrentUserIsTeamCreatorAsync(),
                                       SetMenuItemsAsync(viewItems));

                    // Example: [banner, tiles] puts the card at index 1, while [EmptyRoster,
                    // banner, tiles] puts it at index 0.
                    if (NextEventItem != null)
                    {
                        // If first item is FanViewingBannerItem, insert after this item. Otherwise, index 0
                        viewItems.Insert(viewItems.FirstOrDefault() is FanViewingBannerItem ? 1 : 0, NextEventItem);
                    }

                    var remoteConfig = RemoteConfig.Current;
                    // The ad row goes at the end at 250 by 300. This class is its ad manager, so
                    // the callbacks at the bottom clear its loading state or remove it.
                    if (remoteConfig.AppAdsEnabled)
                    {
                        viewItems.Add(new AdViewItem()
                        {
                            UnitId = remoteConfig.AppAdsBannerUnitId,
                            Height = 250,
                            Width = 300,
                            AdManager = this,
                            IsLoading = true,
                            EventCategory = LanvaNix.Services.Ads.EventCategory.TeamDetails
                        });
                    }
                }
                else
                {
                    // The options are bit flags, so one load can run several updates. Permissions
                    // run before the schedule so the schedule refresh works with the Team returned
                    // by the permissions call.
                    if (loadArgs.DataLoadOptions.HasFlag(TeamDetailsDataOptions.Permissions))
                    {
                        await UpdateTeamPermissions();
                    }
                    if (loadArgs.DataLoadOptions.HasFlag(TeamDetailsDataOptions.Schedule))
                    {
                        await UpdateScheduleSection();
                    }
                    if (loadArgs.DataLoadOptions.HasFlag(TeamDetailsDataOptions.Roster))
                    {
                        // No-op - Not visible on this page.
                    }
                    // Partial loads stop here and skip the header, tab bar and Items replacement
                    // below. UpdateScheduleSection assigns Items itself.
                    return;
                }
            }
            else if (IsTeamPrivate)
            {
                // The persona is only needed for the access request text on this path.
                _userPersona = await AuthenticationService.GetUserSelfPersonaAsync();
                // A private team shows only the access prompt, and the tab bar is not set up for
                // it.
                viewItems.Add(GetPrivateTeamViewItem);
            }

            // Placeholder letters are used only when the team has no image. The camera badge
            // appears only for users who can edit the team and opens the logo picker.
            // SetBottomTabBar is forced again on forced loads so permission changes reach the Edit
            // action.
            executor.UpdatePageContent(() =>
            {
                // reset page manager items
                AvatarImage = new Avatar
                {
                    ImageUrl = Team?.GetTeamImage(),
                    Size = 96,
                    PlaceholderLetters = Team?.GetTeamImage() is null ? Team?.Name.GetInitials() : null,
                    AvatarColor = Team?.GetAvatarColor(),
                    Sport = Team?.TeamSportImage(),
                    ShowBottomBadge = Team?.TeamPermissions?.CanEditTeam ?? false,
                    BottomBadgeCommand = new AsyncRelayCommand(UpdateTeamLogoAsync),
                    BottomBadgeHeight = 32,
                    BottomBadgeImageSource = ImageResourceManager.Instance.Camera
                };
                TeamName = Team?.Name ?? string.Empty;
                TeamDescription = Team?.ProgramSecondaryText ?? string.Empty;
                // update the bottom tab bar if forced
                if (IsTeamPublic)
                {
                    SetBottomTabBar(loadArgs.ForceDataLoad);
                    // Re-applies the same edit-permission expression used for the badge in the
                    // initializer above.
                    AvatarImage.ShowBottomBadge = Team?.TeamPermissions?.CanEditTeam ?? false;
                }
                // Update and send to UI thread
                var collection = new ObservableRangeCollection<ViewItem>();
                collection.AddRange(viewItems);
                // Assigning a whole new collection raises one property change instead of one
                // notification per added row.
                Items = collection;
                IsRefreshing = false;
            });
        }

        [RelayCommand]
        private void PullToRefresh()
        {
            // Hands off to the base reload. IsRefreshing is cleared when a full load applies its
            // content, and also when the page appears.
            ReloadPage();
        }

        /// <summary>
        /// Re-runs the schedule check with forced data and fetches menu items in parallel, then
        /// patches a copy of the current rows. The empty-schedule prompt is replaced in place,
        /// inserted, or swapped for the new event card. Finally all menu rows are rebuilt so the
        /// Schedule tile matches the new prompt state.
        /// </summary>
        private async Task UpdateScheduleSection()
        {
            // Both indices are taken before the awaits, while these properties still refer to the
            // rows shown in Items. VerifyScheduleAsync assigns a new prompt object or null.
            var emptyScheduleItemIndex = Items.IndexOf(EmptyScheduleItem);
            var emptyRosterItemIndex = Items.IndexOf(EmptyRosterItem);

            var viewItems = Items.ToList();

            var getAndSortApiMenuItemsTask = GetAndSortApiMenuItemsAsync();

            await Task.WhenAll(VerifyScheduleAsync(true), getAndSortApiMenuItemsTask);

            if (EmptyScheduleItem is not null)
            {
                // Update the existing Empty Schedule item
                if (emptyScheduleItemIndex != -1)
                {
                    // Puts the newly built prompt object into the same slot.
                    viewItems.RemoveAt(emptyScheduleItemIndex);
                    viewItems.Insert(emptyScheduleItemIndex, EmptyScheduleItem);
                }
                else
                {
                    // Goes after the roster prompt when one exists, otherwise at the top. The
                    // first event card is then dropped, since a schedule prompt is built only when
                    // the team has no events. Example: [EmptyRoster, card, tiles] becomes
                    // [EmptyRoster, EmptySchedule, tiles].
                    viewItems.Insert(emptyRosterItemIndex != -1 ? 1 : 0, EmptyScheduleItem);
                    var index = viewItems.FindIndex(item => item is EventCardViewItem);
                    if (index >= 0 && index < viewItems.Count)
                    {
                        viewItems.RemoveAt(index);
                    }
                }
            }
            else
            {
                // Only the prompt-to-card swap is handled here. Without an old prompt, any
                // existing card row stays as it is.
                if (emptyScheduleItemIndex != -1 && NextEventItem is not null)
                {
                    // Remove Empty Schedule item and add NextEventItem
                    viewItems.RemoveAt(emptyScheduleItemIndex);
                    // Follows the same banner rule as in LoadPageAsync: index 1 after a leading
                    // fan banner, otherwise index 0.
                    viewItems.Insert(viewItems.FirstOrDefault() is FanViewingBannerItem ? 1 : 0, NextEventItem);
                }
            }

            var observableCollection = new ObservableRangeCollection<ViewItem>();
            // Rebuilt from the fresh API list so the Schedule tile, which is hidden while a prompt
            // exists, returns once events exist.
            viewItems = RebuildMenuItems(viewItems, getAndSortApiMenuItemsTask.Result);
            observableCollection.AddRange(viewItems);
            Items = observableCollection;
        }

        /// <summary>
        /// Keeps every non-menu row in order and replaces the whole run of single tiles and grouped
        /// rows with freshly built rows at the position of the first one. Example: [card, Row3,
        /// Row2, ad] becomes [card, newRows, ad]. A list with no menu rows gets none added.
        /// </summary>
        private List<ViewItem> RebuildMenuItems(List<ViewItem> viewItems, List<TeamDetailsMenuItem> menuItems)
        {
            var teamMenuItems = GetTeamDetailPageMenuItems(menuItems);
            var menuItemRows = CreateMenuItemsRows(teamMenuItems);
            var _viewItems = new List<ViewItem>();
            var addedMenuRows = false;
            foreach (var item in viewItems)
            {
                var teamMenuItemDone = item is TeamDetailOptionItem || item is Group3TeamDetailOption || item is Group2TeamDetailOption;
                if (teamMenuItemDone)
                {
                    if (!addedMenuRows)
                    {
                        _viewItems.AddRange(menuItemRows);
                        addedMenuRows = true;
                    }
                }
                else
                {
                    _viewItems.Add(item);
                }
            }
            return _viewItems;
        }

        /// <summary>
        /// Expression-bodied property that builds a new item on each read, with the lock icon,
        /// localized texts and a request-access command.
        /// </summary>
        private ViewItem GetPrivateTeamViewItem =>
            new PrivateTeamViewItem()
            {
                PrivateTeamIconImageSource = ImageSource.FromFile(ImageResourceManager.Lock),
                PrivateTeamTitle = BuildLocalizedString(nameof(AppRes.PrivateTeam)).Localized,
                PrivateTeamMessage = BuildLocalizedString(nameof(AppRes.PrivateViewMessage)).Localized,
                PrivateTeamSubMessage = BuildLocalizedString(nameof(AppRes.FanBannerBottomText)).Localized,
                PrivateTeamRequestAccessButtonText = BuildLocalizedString(nameof(AppRes.RequestAccess)).Localized,
                PrivateTeamRequestAccessCommand = new Command(RequestTeamAccess)
            };


        /// <summary>
        /// Replaces Team with the object the service returns, so later steps read the updated
        /// permissions.
        /// </summary>
        private async Task UpdateTeamPermissions()
        {
            Team = await TeamService.GetTeamDetailsPermissions(Team, true);
        }

        /// <summary>
        /// Builds a roster prompt only for users with roster permission whose first roster has no
        /// personas. A missing permission, a roster with members, or any exception leaves it null,
        /// and the normal Roster tile is shown.
        /// </summary>
        protected virtual async Task VerifyRosterAsync()
        {
            try
            {
                if (Team?.TeamPermissions?.CanRoster != true)
                {
                    EmptyRosterItem = null;
                }
                else
                {
                    // Only the first roster is checked. When the team has no rosters, a null id is
                    // passed.
                    var roster = await RosterService.GetTeamRosterByIdAsync(Team?.Rosters?.FirstOrDefault()?.Id);
                    if (roster?.RosterPersonas?.Count > 0)
                    {
                        EmptyRosterItem = null;
                    }
                    else
                    {
                        EmptyRosterItem = new EmptyTeamDetailOption()
                        {
                            ImageSource = ImageSource.FromFile(ImageResourceManager.TeamRoster),
                            Title = BuildLocalizedString(nameof(AppRes.Roster)).Localized,
                            Description = BuildLocalizedString(nameof(AppRes.EmptyRosterDescription)).Localized,
                            ActionText = BuildLocalizedString(nameof(AppRes.AddPlayersandStaff)).Localized,
                            TapCommand = new AsyncRelayCommand<EmptyTeamDetailOption>(AddPlayerAndStaff)
                        };
                    }
                }
            }
            catch
            {
                EmptyRosterItem = null;
            }
        }

        /// <summary>
        /// Refreshes the team's next and past events and sends the updated team to team lists. It
        /// then picks a card for a next event ending within seven days, a card for a past event
        /// whose end is still ahead, or an empty-schedule prompt. Any exception clears both the
        /// prompt and the card.
        /// </summary>
        protected virtual async Task VerifyScheduleAsync(bool ForceDataLoad)
        {
            try
            {
                Team = await CalendarService.AssignUpcomingAndPastEventsAsync(Team, ForceDataLoad);
                WeakReferenceMessenger.Default.Send(new TeamListUpdateItemMessage(Team));
                // Both are cleared first so values from an earlier run do not stay when no branch
                // below sets them.
                EmptyScheduleItem = null;
                NextEventItem = null;

                if (Team == null)
                {
                    return;
                }

                // Example: with now on the 1st, a next event ending on the 5th gets a card. One
                // ending on the 10th does not, and the past event is checked instead.
                if (Team?.NextEvent?.EndDateTimeInTimeZone() is DateTime end && end <= DateTime.Now.AddDays(7))
                {
                    await BuildCalendarEventItemAsync(Team.NextEvent);
                }
                else if (Team?.PastEvent?.EndDateTimeInTimeZone() is DateTime past && past > DateTime.Now)
                {
                    // in progress event
                    await BuildCalendarEventItemAsync(Team.PastEvent);
                }
                else
                {
                    // The empty-schedule prompt appears only when the team has no events at all
                    // (CalendarService keeps an empty Event, with no id, for none) and the user may
                    // create events or games.
                    if (Team?.NextEvent?.Id is null && Team?.PastEvent?.Id is null)
                    {
                        // Even a team with no events gets no prompt unless this permission check
                        // passes.
                        if (await Team.CanCreateAndEditEventOrGameAsync())
                        {
                            EmptyScheduleItem = CreateEmptyScheduleCell();
                        }
                    }
                }
            }
            catch
            {
                EmptyScheduleItem = null;
                NextEventItem = null;
            }
        }

        /// <summary>
        /// Tapping the prompt asks whether to add an event or a game, then opens the matching
        /// editor.
        /// </summary>
        private EmptyTeamDetailOption CreateEmptyScheduleCell()
        {
            return new EmptyTeamDetailOption()
            {
                ImageSource = ImageSource.FromFile(ImageResourceManager.Calendar),
                Title = BuildLocalizedString(nameof(AppRes.Schedule)).Localized,
                Description = BuildLocalizedString(nameof(AppRes.EmptyScheduleDescription)).Localized,
                ActionText = BuildLocalizedString(nameof(AppRes.ScheduleGamesandEvents)).Localized,
                TapCommand = new AsyncRelayCommand<ViewItem>(AddGameOrEventAsync)
            };
        }

        /// <summary>
        /// A team whose display status is private stays hidden unless the user is an admin of its
        /// organization, or a member who has favorited it and is not a fan. Afterward exactly one
        /// of IsTeamPrivate and IsTeamPublic is true. With a null Team, every flag keeps its
        /// previous value.
        /// </summary>
        protected virtual void SetTeamDisplayStatus()
        {
            if (Team == null)
            {
                return;
            }

            // Compared ignoring case. A null status counts as not private.
            var isPrivateTeam = Team.DisplayStatus?.EqualsIgnoreCase("private") ?? false;
            var isTeamMember = Team.UserTeamRoles?.Any() ?? false;
            // Compares each organization permission's id with the team's organization id converted
            // to a string.
            IsOrgAdmin = UserPermission.OrganizationPermissions.FirstOrDefault(x => x.OrgId == Team.OrgDetails.Id.ToString()) is not null;

            // Determines if user belong to organization admin, Team's member, favoriteTeam and fan.
            var isUserAuthorized = IsOrgAdmin || (isTeamMember && Team?.IsFavorite() == true && Team?.IsFan() != true);
            // Example: a non-admin fan of a private team has IsFan true, so isUserAuthorized is
            // false and the team shows as private.
            IsTeamPrivate = isPrivateTeam && !isUserAuthorized;
            IsTeamPublic = !IsTeamPrivate;
            IsFavoriteTeam = Team?.IsFavorite() == true;
        }

        /// <summary>
        /// Offered only to users who have not favorited the team, and only when the service says it
        /// is time. Because LoadPageAsync hid the popup just before, the toggle makes it visible.
        /// </summary>
        protected virtual async Task SetFavoriteTeamPopUpViewAsync()
        {
            if (!IsFavoriteTeam)
            {
                if (await TeamService.IsTimeToShowFavoriteTeamPopUpAsync(Team?.Id))
                {
                    ShowHideFavoriteTeamPopUp();
                }
            }
        }

        /// <summary>
        /// Users who favorited or administer the team see the banner only if they are a fan, plus a
        /// timed popup. All other users see the banner with no popup.
        /// </summary>
        protected virtual async Task SetFanViewingPopUpAsync(List<ViewItem> viewItems)
        {
            if (IsFavoriteTeam || IsOrgAdmin)
            {
                if (Team?.IsFan() == true)
                {
                    viewItems.Add(new FanViewingBannerItem()
                    {
                        Title = BuildLocalizedString(nameof(AppRes.FanTileTitle)).Localized
                    });

                    if (await TeamService.IsTimeToShowFanPopUpAsync(Team?.Id))
                    {
                        ShowHideFanPopUp();
                    }
                }
            }
            else
            {
                viewItems.Add(new FanViewingBannerItem()
                {
                    Title = BuildLocalizedString(nameof(AppRes.FanTileTitle)).Localized
                });
            }
        }

        /// <summary>
        /// Picks an image and shows its local path at once in the team logo and the avatar. It then
        /// sends the team to team lists and uploads the file. An upload failure goes to
        /// HandleError, and the local path stays displayed.
        /// </summary>
        protected virtual async Task UpdateTeamLogoAsync()
        {
            var result = await MediaSelectionUtil.GetSelectedMediaFileResultAsync(isSelectingVideo: false);
            if (result is not null && Team is not null)
            {
                var fileFullPath = result.FullPath;

                // Update Team's logo and update the Team list
                var logo = Team.Logo ?? new Logo();
                // Creates the logo and its URL container when missing, so the large square URL can
                // be set.
                logo.ImageUrls ??= new ImageUrls();
                logo.ImageUrls.LargeSquare = fileFullPath;
                Team.Logo = logo;

                AvatarImage.ImageUrl = fileFullPath;

                WeakReferenceMessenger.Default.Send(new TeamListUpdateItemMessage(Team));

                try
                {
                    await MediaSelectionUtil.UpdateTeamAvatarAsync(Team.Id, result);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }
        }

        /// <summary>
        /// Builds the tab bar once, or again when forced. The default layout is [share, spacer,
        /// star]. Editors get [share, star, spacer, Edit], and staff under granular permissions get
        /// the same layout with a disabled Edit that shows a limited-access toast.
        /// </summary>
        protected virtual void SetBottomTabBar(bool forceUpdate = false)
        {
            if (TabBarItems is null || forceUpdate)
            {
                _tabBarFavoriteItem = new TabBarActionItem(isDisabled: false)
                {
                    ActionItemImage = IsFavoriteTeam ? ImageResourceManager.StarFillBlue : ImageResourceManager.StarOutlineBlue,
                    TapCommand = new Command(UpdateTeamFavoriteStatus)
                };

                var actions = new List<TabBarActionItem>
                {
                    new TabBarActionItem(isDisabled: false)
                    {
                        ActionItemImage = ImageResourceManager.ShareBlue,
                        TapCommand = new Command(ShareTeam)
                    },
                    new TabBarActionItem(isDisabled: false)
                    {
                        IsEmptySpace = true
                    },
                    _tabBarFavoriteItem
                };

                if (Team?.TeamPermissions?.CanEditTeam ?? false)
                {
                    // Removing index 1 drops the first spacer, so the star moves to index 1 and a
                    // new spacer separates it from Edit.
                    actions.RemoveAt(1);
                    actions.Add(new TabBarActionItem(isDisabled: false)
                    {
                        IsEmptySpace = true
                    });
                    actions.Add(new TabBarActionItem(isDisabled: false)
                    { 
                        ActionItemTitle = AppRes.Edit,
                        ActionItemImage = ImageResourceManager.EditPencilBlue,
                        TapCommand = new Command(NavigateToTeamEdit)
                    });
                }
                else if (Team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
                {
                    actions.RemoveAt(1);
                    actions.Add(new TabBarActionItem(isDisabled: false)
                    {
                        IsEmptySpace = true
                    });
                    actions.Add(new TabBarActionItem(isDisabled: true)
                    {
                        ActionItemTitle = AppRes.Edit,
                        ActionItemImage = ImageResourceManager.EditPencilBlue,
                        TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
                    });
                }

                // Assigned on the main thread. The returned task is not awaited, so the new tab
                // bar may appear after this method returns.
                MainThread.InvokeOnMainThreadAsync(() => { TabBarItems = new TabBarActionModel(new ObservableCollection<TabBarActionItem>(actions)); });
            }
        }

        protected virtual async Task ShowLimitedAccessToastAsync()
        {
            await Toast.Make(AppRes.LimitedAccessContactAdmin, ToastDuration.Long, 14).Show();
        }

        /// <summary>
        /// Fetches the sorted menu items and marks Chat with a dot when its channel has unread
        /// messages. It then appends the tiles as rows and finally puts any empty schedule and
        /// roster prompts at the top, schedule first.
        /// </summary>
        protected virtual async Task SetMenuItemsAsync(List<ViewItem> viewItems)
        {
            var menuItems = GetTeamDetailPageMenuItems(await GetAndSortApiMenuItemsAsync());
            // Chat is only in this list when no empty roster prompt exists, because
            // GetTeamDetailPageMenuItems filters it out otherwise.
            var chatMenuItem = menuItems?.FirstOrDefault(x => x.Type == MenuItemsEnum.Chat);
            if (chatMenuItem is not null)
            {
                var unreadChannelCount = await TeamUnreadService.GetUnreadCountInChannelAsync(Team?.Id);
                chatMenuItem.ShowDotIndicator = unreadChannelCount > 0;
            }

            SizeAndAddMenuTiles(menuItems, viewItems);

            if (EmptyScheduleItem is not null || EmptyRosterItem is not null)
            {
                var startingItems = new List<ViewItem>();

                if (EmptyScheduleItem is not null)
                {
                    startingItems.Add(EmptyScheduleItem);
                }

                if (EmptyRosterItem is not null)
                {
                    startingItems.Add(EmptyRosterItem);
                }

                viewItems.InsertRange(0, startingItems);
            }
        }

        /// <summary>
        /// Compares the picked text with the two localized labels. Any other result, such as
        /// cancel, does nothing. Both editors receive a new-item query carrying the team and the
        /// current time.
        /// </summary>
        private async Task AddGameOrEventAsync(ViewItem item)
        {
            var buttonOptions = new[] { AppRes.AddEvent, AppRes.AddGame };
            var option = await Alerts.DisplayActionSheetAsync(Team?.Name, AppRes.Cancel, null, buttonOptions);
            if (buttonOptions.Contains(option))
            {
                if (option == AppRes.AddEvent)
                {
                    await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditEventRoute, ManageEventQueryProperty.Create(null, Team, DateTime.Now), true);
                }
                else
                {
                    await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditGameRoute, ManageEventQueryProperty.Create(null, Team, DateTime.Now), true);
                }
            }
        }

        /// <summary>
        /// The staff flag is set when Staff was chosen, and the team's first roster id is passed
        /// along.
        /// </summary>
        private async Task AddPlayerAndStaff(ViewItem item)
        {
            string[] buttonOptions = [AppRes.Player, AppRes.Staff];
            var option = await Alerts.DisplayActionSheetAsync(null, null, null, buttonOptions);
            if (buttonOptions.Contains(option))
            {
                Navigation.NavigateTo(Routes.Instance.CreateOrEditMemberRoute, RosterMemberCreateQueryProperty.Create(Team, null, null, option == AppRes.Staff, null, null, null, Team?.Rosters?.FirstOrDefault()?.Id), true);
            }
        }

        public override void OnPageAppearing()
        {
            base.OnPageAppearing();
            // Clears the refresh indicator every time the page appears.
            IsRefreshing = false;
        }

        /// <summary>
        /// Replaces NextEventItem with a new card for the event, sets its video status chip and
        /// makes the attendee chip open the bottom view. The attendee list shows when any of the
        /// user's own attendees has responded, otherwise the response options show, and with no own
        /// attendees both are hidden. A null event leaves NextEventItem unchanged.
        /// </summary>
        protected virtual async Task BuildCalendarEventItemAsync(Event @event)
        {
            if (@event is not null)
            {
                NextEventItem = @event.GetEventCardViewItem(Team) ?? new EventCardViewItem();
                await SEPlayService.SetEventVideoStatusChip(NextEventItem, CalendarViewLocation.TeamDetailsPage);

                NextEventItem.EventAttendeeChipViewItem.TapCommand = new Command(() =>
                {
                    ShowAttendeeBottomView(NextEventItem);
                });

                var myAttendees = @event.GetMyEventAttendees();
                if (myAttendees is not null && myAttendees.Count > 0)
                {
                    NextEventItem.Attendees = @event.Attendees(ShowAttendeeMoreOptions, ChangeAttendeeResponse, 72);
                    NextEventItem.AttendeeSection = myAttendees.BuildAttendeeSection();
                    // Example: two own attendees, one with a response and one Unknown, give
                    // responded true, so the list shows and the options are hidden.
                    var responded = myAttendees.Any(x => x.GetEventAttendeeResponse() != EventAttendeeResponse.Unknown);
                    NextEventItem.ShowAttendeeList = responded;
                    NextEventItem.ShowAttendeeOption = !responded;
                }
                else
                {
                    NextEventItem.ShowAttendeeList = false;
                    NextEventItem.ShowAttendeeOption = false;
                }
            }
        }

        /// <summary>
        /// Returns early when the card has zero or no attendees. Otherwise the subheader is "date -
        /// title", or only the title when the date text is empty. Example: 3 attendees give a
        /// height of 0.13 + 3 × 0.13 = 0.52.
        /// </summary>
        protected virtual void ShowAttendeeBottomView(EventCardViewItem item)
        {
            if (item?.Attendees?.Count == 0 || item?.Attendees?.Count is null)
            {
                return;
            }

            List<string> viewSubheaderItems = new List<string>();
            string eventStartDateTimeFormatted = item?.Event?.EventStartDateTimeFormatted();
            if (!string.IsNullOrEmpty(eventStartDateTimeFormatted))
            {
                viewSubheaderItems.Add(eventStartDateTimeFormatted);
            }

            string eventTitle = item?.Event?.Title;
            viewSubheaderItems.Add(eventTitle);
            string text = string.Join(" - ", viewSubheaderItems);
            AttendeesViewSubheader = text;
            AttendeesViewHeight = (double)(0.13 + item.Attendees.Count * 0.13);
            ViewManager?.ShowAttendeeBottomView();
        }

        /// <summary>
        /// Runs the update on an unawaited thread-pool task, so the caller sees neither its result
        /// nor its exceptions. On success it marks the result as the user's own, keeps the old
        /// name, rebuilds the card and swaps it in. The response options are reinitialized whether
        /// or not the update succeeded.
        /// </summary>
        protected virtual void ChangeAttendeeResponse(EventAttendeeItem attendeeItem, EventAttendeeResponse response)
        {
            Task.Run(async () =>
            {
                var result = await CalendarService.UpdateEventAttendeeAsync(attendeeItem.Attendee, response);
                if (result != null)
                {
                    attendeeItem.ShowAllOptions = false;
                    result.IsMyPersona = true;
                    result.Name = attendeeItem.Attendee?.Name ?? string.Empty;
                    await UpdateCalendarItemAsync(result, attendeeItem.Attendee);
                    attendeeItem.Attendee = result;
                }

                attendeeItem.InitializeResponseOption();
            });
        }

        /// <summary>
        /// Does nothing if the card is no longer in Items. Otherwise it replaces the old attendee
        /// with the new one in the card's event, rebuilds the card and writes it back to its old
        /// position on the main thread.
        /// </summary>
        protected virtual async Task UpdateCalendarItemAsync(EventAttendee result, EventAttendee old)
        {
            // The position is found before rebuilding, because BuildCalendarEventItemAsync assigns
            // a new object to NextEventItem.
            var pos = Items.IndexOf(NextEventItem);
            if (pos < 0)
            {
                return;
            }

            var passedEvent = NextEventItem?.Event;
            passedEvent.EventAttendees.Remove(old);
            passedEvent.EventAttendees.Add(result);

            await BuildCalendarEventItemAsync(passedEvent);
            MainThread.BeginInvokeOnMainThread(() => { Items[pos] = NextEventItem; }); // perform all UI updates on main thread
        }

        /// <summary>
        /// Empty body, passed as the more-options callback when attendee items are built.
        /// </summary>
        protected virtual void ShowAttendeeMoreOptions(EventAttendeeItem obj)
        {

        }

        /// <summary>
        /// Returns an empty list when the service returns null. Otherwise it drops RSVP entries,
        /// folds any Videos and Photos entries into one Gallery entry, and sorts by the declaration
        /// order of MenuItemsEnum names. Names not in the enum sort last. Example: [Photos, Roster,
        /// Videos] becomes Roster and Gallery, ordered by their enum positions.
        /// </summary>
        protected virtual async Task<List<TeamDetailsMenuItem>> GetAndSortApiMenuItemsAsync()
        {

            var apiResultMenus = await TeamService.GetTeamMenuItemsAsync(Team);
            if (apiResultMenus is null)
            {
                return new List<TeamDetailsMenuItem>();
            }
            else
            {
                /******* RSVP Menu should remain hidden for now *********/
                apiResultMenus.RemoveAll(x => x.DisplayName.Contains("rsvp", StringComparison.InvariantCultureIgnoreCase));
                /********************************************************/
                var menuItemToRemove = new HashSet<TeamDetailsMenuItem>();
                // Created here but added only if at least one Videos or Photos entry was removed.
                var galleryMenuItem = new TeamDetailsMenuItem() { DisplayName = nameof(MenuItemsEnum.Gallery) };
                foreach (var menuItem in apiResultMenus.Where(item => item.DisplayName.EqualsIgnoreCase("videos") || item.DisplayName.EqualsIgnoreCase("photos")))
                {
                    menuItemToRemove.Add(menuItem);
                }

                foreach (var removeItem in menuItemToRemove)
                {
                    apiResultMenus.Remove(removeItem);
                }

                if (menuItemToRemove.Count > 0)
                {
                    apiResultMenus.Add(galleryMenuItem);
                }

                // Maps each enum name to its declaration index. The lookup is case-sensitive,
                // unlike the Videos and Photos matching above.
                var specificOrder = Enum.GetNames(typeof(MenuItemsEnum)).Select((name, index) => new { name, index }).ToDictionary(x => x.name, x => x.index);

                // List.Sort is not stable, so entries with equal order, such as unknown names
                // sharing int.MaxValue, have no guaranteed relative order.
                apiResultMenus.Sort((x, y) =>
                {
                    var xOrder = specificOrder.GetValueOrDefault(x.DisplayName, int.MaxValue);
                    var yOrder = specificOrder.GetValueOrDefault(y.DisplayName, int.MaxValue);

                    return xOrder.CompareTo(yOrder);
                });

                return apiResultMenus;
            }
        }

        /// <summary>
        /// Keeps only items whose DisplayName parses case-sensitively as a MenuItemsEnum with a
        /// mapping. It hides Schedule while an empty schedule prompt exists, and Roster and Chat
        /// while an empty roster prompt exists. Each kept item becomes a tile with the mapped image
        /// and command.
        /// </summary>
        protected virtual List<TeamDetailOptionItem> GetTeamDetailPageMenuItems(List<TeamDetailsMenuItem> menuItems)
        {
            // Rebuilt on each call, so every tile gets new command objects. The lambdas read Team
            // when run. Chat passes null, so tapping that tile does not clear its dot.
            Dictionary<MenuItemsEnum, (string image, ICommand command)> menuItemMappings = new Dictionary<MenuItemsEnum, (string image, ICommand command)>
            {
                { MenuItemsEnum.Schedule, (ImageResourceManager.TeamSchedule, new AsyncRelayCommand(() => Navigation.NavigateToAsync(Routes.Instance.ScheduleRoute, SchedulesQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.Roster, (ImageResourceManager.TeamRoster, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamRosterRoute, RosterQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.Standings, (ImageResourceManager.TeamStandings, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamStandingRoute, StandingsQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.Chat, (ImageResourceManager.TeamChat, new AsyncLockedCommand(() => OpenTeamChatAsync(null))) },
                { MenuItemsEnum.Messages, (ImageResourceManager.Envolope, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamMessagesRoute, TeamMessagesQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.News, (ImageResourceManager.News, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamNewsRoute, TeamNewsQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.Stats, (ImageResourceManager.ClipBoard, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamStatsRoute, StatsQueryProperty.Create(Team), true))) },
                { MenuItemsEnum.Gallery, (ImageResourceManager.TeamGallery, new AsyncLockedCommand(() => Navigation.NavigateToAsync(Routes.Instance.TeamGalleriesRoute, TeamGalleriesQueryProperty.Create(Team), true))) }
            };

            var result = menuItems.Where(item =>
            {
                if (Enum.TryParse<MenuItemsEnum>(item.DisplayName, out var menuItemsEnum))
                {
                    return !(menuItemsEnum == MenuItemsEnum.Schedule && EmptyScheduleItem != null) &&
                           !(menuItemsEnum == MenuItemsEnum.Roster && EmptyRosterItem != null) &&
                           !(menuItemsEnum == MenuItemsEnum.Chat && EmptyRosterItem != null);
                }

                // Display names that do not parse are dropped here.
                return false;
            })
              .Select(item =>
              {
                  if (Enum.TryParse<MenuItemsEnum>(item.DisplayName, out var menuItemsEnum) &&
                      menuItemMappings.TryGetValue(menuItemsEnum, out var menuItemInfo))
                  {
                      var (image, command) = menuItemInfo;
                      return new TeamDetailOptionItem
                      {
                          Type = menuItemsEnum,
                          Title = item.DisplayName,
                          ImageSource = ImageSource.FromFile(image),
                          OptionCommand = command
                      };
                  }
                  else
                  {
                      // Enum values without a mapping become null and are removed by the next
                      // Where.
                      return null;
                  }
              }).Where(optionItem => optionItem is not null).ToList();


            return result;
        }

        /// <summary>
        /// Looks up the user's channel for this team and opens chat. Participants are limited to
        /// users whose roster persona map has at least one true value. Without a user id or a
        /// channel, nothing happens.
        /// </summary>
        private async Task OpenTeamChatAsync(TeamDetailOptionItem? optionItem)
        {
            if (optionItem is not null)
            {
                optionItem.ShowDotIndicator = false;
            }

            var user = await AuthenticationService.GetAuthenticatedUserAsync();
            if (user?.Uuid is not null)
            {
                var channel = await ChatService.GetChatChannelByUserAsync(user.Uuid, Team.Id);
                if (channel is not null)
                {
                    var participants = channel.Users?.Where(chatUser => chatUser.Value?.RosterPersonaIds?.ContainsValue(true) ?? false).Select(chatUser => new ChatParticipantViewItem { Value = chatUser.Value, Id = chatUser.Key }).ToList() ?? new List<ChatParticipantViewItem>();
                    var channelItem = new ChannelViewItem()
                    {
                        Value = channel,
                        Participants = participants,
                        Avatar = new Avatar
                        {
                            ImageUrl = channel.ImageUrl,
                            AvatarColor = channel.Color ?? Colors.LightGray,
                            Sport = channel.Sport,
                        }
                    };
                    await Navigation.NavigateToAsync(Routes.Instance.ChatRoute, ChatQueryProperty.Create(channelItem), true);
                }
            }
        }

        /// <summary>
        /// Splits tiles into rows of three, or two on small devices, grouping by index / maxByRow.
        /// Example: 7 tiles with a maximum of 3 give groups of 3, 3 and 1, which become two Group3
        /// rows and one lone tile. Empty input gives an empty list.
        /// </summary>
        private List<ViewItem> CreateMenuItemsRows(List<TeamDetailOptionItem> menuItems)
        {
            List<ViewItem> viewItems = new List<ViewItem>();
            var maxByRow = _isSmallDevice ? 2 : 3;
            var rowsMenuItems = menuItems.Select((item, index) => new { item, index })
                           .GroupBy(x => x.index / maxByRow)
                           .Select(group => group.Select(x => x.item).ToList())
                           .ToList();
            foreach (var menuItem in rowsMenuItems)
            {
                switch (menuItem.Count)
                {
                    case 1:
                        viewItems.Add(menuItem.First());
                        break;
                    case 2:
                        viewItems.Add(new Group2TeamDetailOption
                        {
                            Items = menuItem
                        });
                        break;
                    // Covers full rows of three. With a maximum of two, rows never reach this
                    // case.
                    default:
                        viewItems.Add(new Group3TeamDetailOption
                        {
                            Items = menuItem
                        });
                        break;
                }
            }
            return viewItems;
        }

        /// <summary>
        /// Overridable hook that appends the built rows to the end of viewItems.
        /// </summary>
        protected virtual void SizeAndAddMenuTiles(List<TeamDetailOptionItem> menuItems, List<ViewItem> viewItems)
        {
            var menuItemRows = CreateMenuItemsRows(menuItems);
            viewItems.AddRange(menuItemRows);
        }

        /// <summary>
        /// The user counts as creator only on an independent team, and only if their persona is
        /// among TriggerRosterPersonas or they have full access.
        /// </summary>
        private async Task SetIfCurrentUserIsTeamCreatorAsync()
        {
            _userPersona = await AuthenticationService.GetUserSelfPersonaAsync();

            var teamIsOneTier = Team?.IsIndependentTeam() ?? false;
            var isTeamCreatedByTheUser = Team?.TriggerRosterPersonas?.Any(x => x.Persona?.PersonaId == _userPersona?.Id) ?? false;
            var hasFullAccess = Team?.TeamPermissions?.HasFullAccess ?? false;
            IsTeamCreator = teamIsOneTier && (isTeamCreatedByTheUser || hasFullAccess);
        }

        protected virtual void ShareTeam()
        {
            ShareUtil.ShareTeam(Team);
        }

        protected virtual void NavigateToTeamEdit()
        {
            Navigation.NavigateTo(Routes.Instance.CreateOrEditTeamRoute, CreateTeamQueryProperty.Create(Team), true);
        }

        [RelayCommand]
        private Task NavigateBack()
        {
            return Navigation.NavigateBackAsync();
        }

        /// <summary>
        /// Unfavoriting runs on an unawaited Task.Run and asks for confirmation first. Favoriting
        /// runs directly under the loading wrapper.
        /// </summary>
        [RelayCommand]
        protected virtual void UpdateTeamFavoriteStatus()
        {
            if (IsFavoriteTeam)
            {
                Task.Run(UnfavoriteTeamAsync);
            }
            else
            {
                ExecuteTaskWithLoading(FavoriteTeamAsync);
            }
        }

        /// <summary>
        /// Prefixes a roster warning when this is one of the user's own teams. Nothing changes
        /// unless the user confirms and the service reports success. Then the star becomes an
        /// outline, the fan role is removed, the favorite flag clears and team lists get a delete
        /// message.
        /// </summary>
        protected virtual async Task UnfavoriteTeamAsync()
        {
            string title = Team?.Name ?? string.Empty;
            var message = Team.IsMyTeam() ? AppRes.RemoveRosteredTeamMessage + " " : string.Empty;
            message += string.Format(AppRes.RemoveTeamMessage, title);

            if (!await Alerts.DisplayActionAlertAsync(AppRes.RemoveTeam, message, AppRes.Remove))
            {
                return;
            }

            await ExecuteTaskWithLoadingAsync(async () =>
            {
                if (!await TeamService.RemoveFavoriteTeamAsync(Team?.Id))
                {
                    return;
                }

                // The star is found by the stored reference because its position differs between
                // layouts: index 2 by default and index 1 for editors and staff.
                var index = TabBarItems?.ActionItems?.IndexOf(_tabBarFavoriteItem) ?? 1;
                TabBarItems.ActionItems[index].ActionItemImage = ImageResourceManager.StarOutlineBlue;

                // The local role list is updated to match the server change.
                Team?.UserTeamRoles.Remove("fan");
                IsFavoriteTeam = false;

                WeakReferenceMessenger.Default.Send(new TeamListDeleteItemMessage(Team));
            });
        }

        /// <summary>
        /// Hides the favorite popup, then sends the team's originator fields. On success it fills
        /// the star, adds the fan role, sets the flag, sends an add message to team lists and
        /// counts the action for the app review prompt.
        /// </summary>
        protected virtual async Task FavoriteTeamAsync()
        {
            IsFavoriteTeamPopUpVisible = false;

            var favoriteTeamRequest = new FavoriteTeamRequest
            {
                OriginatorId = Team?.OriginatorId,
                OriginatorSystem = Team?.OriginatorSystem,
                OriginatorType = Team?.OriginatorType
            };

            if (!await TeamService.FavoriteTeamAsync(Team?.Id, favoriteTeamRequest))
            {
                return;
            }

            var index = TabBarItems?.ActionItems?.IndexOf(_tabBarFavoriteItem) ?? 1;
            TabBarItems.ActionItems[index].ActionItemImage = ImageResourceManager.StarFillBlue;


            Team?.UserTeamRoles.Add("fan");
            IsFavoriteTeam = true;

            WeakReferenceMessenger.Default.Send(new TeamListAddItemMessage(Team));
            ReviewApp.Instance.TryIncrementCriteriaCount("FavoritedTeam");
        }

        [RelayCommand]
        protected virtual void ShowHideFavoriteTeamPopUp()
        {
            // Toggles visibility, so a call from the hidden state shows the popup and a second
            // call hides it.
            IsFavoriteTeamPopUpVisible = !IsFavoriteTeamPopUpVisible;
        }

        [RelayCommand]
        protected virtual void ShowHideFanPopUp()
        {
            IsFanPopUpVisible = !IsFanPopUpVisible;
        }

        /// <summary>
        /// Builds a request text from the team name and the user's name and primary email, with
        /// resource fallbacks when either is missing, and opens the share sheet. On public teams it
        /// also toggles the fan popup, which closes it when the request came from that popup.
        /// </summary>
        [RelayCommand]
        protected virtual void RequestTeamAccess()
        {
            var teamName = Team?.Name ?? "this team";
            var userName = _userPersona?.FirstLastName ?? AppRes.FirstName;
            var userEmail = _userPersona?.EmailAddresses?.FirstOrDefault(x => x.IsPrimary)?.Address ?? AppRes.InvalidEmailAddress;

            var emailContent = $"Hello!" +
                $"\nI am an athlete or guardian who should be connected to {teamName}. Please add me to the roster, or help me get set up as guardian so I can RSVP, receive messages, and participate in team chat." +
                $"\n\n • Team Name: {teamName}" +
                $"\n • My Name: {userName}" +
                $"\n • My Email Address: {userEmail}" +
                $"\n\nFor information about how to add to the team roster, visit this help article: https://mobile-help.example/articles/how-to-add-a-new-roster-member" +
                $"\n\nThank You!";
            ShareUtil.ShareText(emailContent);

            if (IsTeamPublic)
            {
                ShowHideFanPopUp();
            }
        }

        /// <summary>
        /// Runs only when an existing page is updated. The options entry is taken out of the query
        /// so it is not applied again, and its flags drive a partial reload.
        /// </summary>
        protected override void ApplyQueryAttributes(bool isUpdating, IDictionary<string, object> query)
        {
            if (isUpdating)
            {
                query.Remove("TeamDetailsDataOptions", out var value);

                if (value is TeamDetailsDataOptions options)
                {
                    ReloadPage(options);
                }
            }
        }

        /// <summary>
        /// Any changed event triggers a schedule-only reload.
        /// </summary>
        public virtual void Receive(EventChangedMessage message)
        {
            if (message.Value != null)
            {
                ReloadPage(TeamDetailsDataOptions.Schedule);
            }
        }

        /// <summary>
        /// Acts only when a shown card has the same event id, compared ignoring case, so RSVP
        /// changes for other events are ignored. The card is rebuilt and written back to its slot
        /// on the main thread.
        /// </summary>
        private async Task UpdateEventAsync(Event updatedEvent)
        {
            // Help check if we are already displaying an event card. We don't want to update a different event.
            var visibleEvent = Items.FirstOrDefault(x => x is EventCardViewItem item && item?.Event?.Id.EqualsIgnoreCase(updatedEvent?.Id) == true);
            if (visibleEvent is not null)
            {
                var pos = Items.IndexOf(visibleEvent);
                await BuildCalendarEventItemAsync(updatedEvent); // process any updates
                MainThread.BeginInvokeOnMainThread(() => { Items[pos] = NextEventItem; }); // perform all UI updates on main thread
            }
        }

        /// <summary>
        /// SafeFireAndForget runs the update without awaiting it.
        /// </summary>
        public virtual void Receive(EventRsvpChangedMessage message)
        {
            if (message?.Value is not null)
            {
                UpdateEventAsync(message?.Value).SafeFireAndForget();
            }
        }

        /// <summary>
        /// Takes the sent team as the new Team and reloads with no flags. If neither a first nor a
        /// forced load is signalled, a public team only recomputes its display status and skips the
        /// content update.
        /// </summary>
        public virtual void Receive(TeamDetailsUpdateItemMessage message)
        {
            if (message?.Value is null)
            {
                return;
            }

            Team = message?.Value;

            ReloadPage(TeamDetailsDataOptions.None);
        }

        /// <summary>
        /// Unregisters from all messages and drops the page reference before the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            ViewManager = null;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Ad callback that clears the loading state on the ad row.
        /// </summary>
        public void DidReceiveAd(BaseAdViewItem viewItem)
        {
            if (viewItem != null)
            {
                viewItem.IsLoading = false;
            }
        }

        /// <summary>
        /// When the ad fails, the row is removed from Items as long as the list has any items.
        /// </summary>
        public void DidFailToReceiveAd(BaseAdViewItem viewItem)
        {
            if (viewItem != null)
            {
                if (Items?.Count > 0)
                {
                    viewItem.IsLoading = false;
                    Items.Remove(viewItem);
                }
            }
        }
    }
}
