/*
 * Drives a paged list of the signed-in user's teams, with a header row, a sponsor ad and a banner
 * ad mixed into the list. LoadPageAsync reads the reload flags and checks sign-in. It then
 * refreshes permissions, per-team permissions, the first page of teams and the greeting header in
 * that order. LoadItemsAsync fetches one page and passes the result to UpdateListItems through the
 * page-load executor. Messenger messages for delete, add, update and avatar change, plus the
 * logout event, change the same Items collection and the _currentPage counter. Most writes to
 * Items take _collectionLock.
 */
using LanvaNix.Services.Auth.Models;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Data.XtraReports.Native;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Features.Roster;
using LanvaNix.Features.ViewModels;
using LanvaNix.Features.WebView;
using LanvaNix.Platforms.Views;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.RateApp;
using LanvaNix.Services.Ads;
using LanvaNix.Services.AppLinks;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Util;

namespace LanvaNix.Features;

[QueryProperty(nameof(NeedToRefresh), nameof(NeedToRefresh))]
public partial class TeamListViewModel : BaseViewModel<TeamListDataOptions>,
    IRecipient<TeamListDeleteItemMessage>,
    IRecipient<TeamListAddItemMessage>,
    IRecipient<TeamListUpdateItemMessage>,
    IRecipient<UserAvatarUpdateItemMessage>,
    IAdManager
{
    /// <summary>
    /// Cleared when the page appears and in the finally block of every LoadItemsAsync call, whether
    /// the fetch worked or failed.
    /// </summary>
    [ObservableProperty]
    private bool isLoadingMoreItems;

    /// <summary>
    /// Set-only navigation query property. A true value asks for a page load only if the page has
    /// not loaded yet. False, or true after the first load, does nothing.
    /// </summary>
    public bool NeedToRefresh
    {
        set
        {
            if (value && !PageWasLoaded)
            {
                SetNeedsPageLoad();
            }
        }
    }

    /// <summary>
    /// True only when the last fetch had results and returned exactly PerPage teams, so the list
    /// may have more pages.
    /// </summary>
    [ObservableProperty]
    private bool _isLoadMoreEnabled;

    /// <summary>
    /// Set when no team rows are left: an empty first page, the last team removed, or the only
    /// remaining item being a failed ad.
    /// </summary>
    [ObservableProperty]
    private bool showEmptyListView;

    [ObservableProperty]
    private string userFirstName;

    private string userFullName;

    [ObservableProperty]
    private Avatar avatar;

    /// <summary>
    /// On page 1 the whole collection is replaced. Later pages are appended to the existing
    /// instance.
    /// </summary>
    [ObservableProperty]
    private ObservableRangeCollection<ViewItem> items;

    private readonly AppCoordinatorService _appCoordinatorService;
    private readonly AuthenticationService _authenticationService;
    private readonly TeamService _teamService;
    private readonly CalendarService _calendarService;
    private readonly RosterService _rosterService;
    /// <summary>
    /// Fetched with a forced refresh whenever the Permissions flag is part of a load.
    /// </summary>
    private UserPermission _permission;
    /// <summary>
    /// Number of the last page requested, starting at 1. Zero means nothing is loaded, so the next
    /// LoadItemsAsync asks for page 1 and replaces the list.
    /// </summary>
    private int _currentPage;
    /// <summary>
    /// Page size. A full page counts as "maybe more": 10 results enable load-more, while 7 results
    /// end paging and add the banner ad.
    /// </summary>
    private const int PerPage = 10;

    //https://stackoverflow.com/questions/20148503/how-do-i-lock-a-listt
    private readonly object _collectionLock = new object();

    /// <summary>
    /// Checks every service for null, then subscribes to the logout event and the four messages.
    /// Dispose removes both subscriptions. Items starts empty so handlers never see null.
    /// </summary>
    public TeamListViewModel(
        AppCoordinatorService appCoordinatorService,
        AuthenticationService authenticationService,
        CalendarService calendarService,
        RosterService rosterService,
        TeamService teamService)
    {
        ArgumentNullException.ThrowIfNull(appCoordinatorService);
        ArgumentNullException.ThrowIfNull(authenticationService);
        ArgumentNullException.ThrowIfNull(calendarService);
        ArgumentNullException.ThrowIfNull(rosterService);
        ArgumentNullException.ThrowIfNull(teamService);

        _appCoordinatorService = appCoordinatorService;
        _authenticationService = authenticationService;
        _calendarService = calendarService;
        _rosterService = rosterService;
        _teamService = teamService;

        authenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;
        WeakReferenceMessenger.Default.Register<TeamListDeleteItemMessage>(this);
        WeakReferenceMessenger.Default.Register<TeamListAddItemMessage>(this);
        WeakReferenceMessenger.Default.Register<TeamListUpdateItemMessage>(this);
        WeakReferenceMessenger.Default.Register<UserAvatarUpdateItemMessage>(this);

        Items = new ObservableRangeCollection<ViewItem>();
    }

    public override void LoadPage()
    {
        base.LoadPage();
    }

    /// <summary>
    /// Resets the load-more spinner whenever the page shows again, then signals that the UI is
    /// ready.
    /// </summary>
    public override void OnPageAppearing()
    {
        base.OnPageAppearing();

        IsLoadingMoreItems = false;
        NotifyUiReady();
    }

    /// <summary>
    /// Tells the coordinator the UI is ready and offers the in-app review prompt under the given
    /// key.
    /// </summary>
    public void NotifyUiReady()
    {
        _appCoordinatorService?.UiReady();
        ReviewApp.Instance.TryShowInAppReview("RateAppShowInHomePageKey");
    }

    /// <summary>
    /// Bound to load-more. _currentPage is not reset here, so this fetches the next page and
    /// appends it.
    /// </summary>
    [RelayCommand]
    private async Task LoadMoreItems()
    {
        await LoadItemsAsync(new MainThreadPageLoadExecutor());
    }

    /// <summary>
    /// Turns the load arguments into four reload switches. With no data load requested, all stay
    /// false and only the sign-in check runs.
    /// </summary>
    protected override async Task LoadPageAsync(PageLoadArgs<TeamListDataOptions> loadArgs, IPageLoadExecutor executor, CancellationToken token)
    {
        var reloadUser = false;
        var reloadTeams = false;
        var reloadPermissions = false;
        var reloadTeamPermissions = false;

        if (loadArgs.NeedsDataLoad)
        {
            // On the first load the caller's flags are replaced by the LoadPage set. Later loads
            // use the caller's flags as given.
            var options = TeamListDataOptions.LoadPage;

            if (!loadArgs.FirstPageLoad)
            {
                options = loadArgs.DataLoadOptions;
            }

            reloadUser = options.HasFlag(TeamListDataOptions.User);
            reloadTeams = options.HasFlag(TeamListDataOptions.Teams);
            reloadPermissions = options.HasFlag(TeamListDataOptions.Permissions);
            // This flag is read from the caller's options on both first and later loads.
            reloadTeamPermissions = loadArgs.DataLoadOptions.HasFlag(TeamListDataOptions.TeamPermissions);
        }

        // Runs before any fetch. A signed-out user is sent to login and nothing is reloaded.
        var isAuthenticated = await _authenticationService.IsAuthenticatedAsync();

        if (!isAuthenticated)
        {
            await Navigation.NavigateToAsync(Routes.Instance.LoginPageRoute);
            return;
        }

        if (reloadPermissions)
        {
            _permission = await _authenticationService.GetUserPermissionAsync(true);
        }

        // Runs before the team reload, so it updates the team items currently shown, not the ones
        // about to be fetched.
        if (reloadTeamPermissions)
        {
            await RefreshTeamPermissions();
        }

        if (reloadTeams)
        {
            // Returning to page 0 makes LoadItemsAsync request page 1 and replace Items instead of
            // appending.
            _currentPage = 0;
            ShowEmptyListView = false;
            IsLoadMoreEnabled = false;

            await LoadItemsAsync(executor);
        }

        // The greeting and avatar use the cached profile and the persona whose Type equals
        // AppRes.self. The update goes through the executor like the list update.
        if (reloadUser)
        {
            var household = await _authenticationService.GetAuthenticatedUserPersonasAsync();
            var profile = await _authenticationService.GetAuthenticatedUserAsync(forceUpdate: false);
            var userProfile = household?.FirstOrDefault(u => u.Type == AppRes.self);

            executor.UpdatePageContent(() => UpdateUserData(profile, userProfile));
        }
    }

    /// <summary>
    /// Fetches permissions for every team row at the same time and replaces each item's Team with
    /// the result. Rows without a Team are skipped. The returned items are ignored; WhenAll only
    /// waits for all requests.
    /// </summary>
    private async Task RefreshTeamPermissions()
    {
        await Task.WhenAll(Items.OfType<TeamHomeItem>()
            .Select(async teamHomeItem =>
            {
                if (teamHomeItem.Team != null)
                {
                    teamHomeItem.Team = await _teamService.GetTeamDetailsPermissions(teamHomeItem.Team);
                }

                return teamHomeItem;
            })
        );
    }

    /// <summary>
    /// Does nothing if the profile is null. If the persona is null, the greeting changes but the
    /// previous Avatar stays.
    /// </summary>
    private void UpdateUserData(OAuthUser profile, Persona persona)
    {
        if (profile != null)
        {
            UserFirstName = string.Format(AppResourceManager["HiUserName"], profile.FirstName);
            userFullName = profile.GetFullName();

            if (persona != null)
            {
                // The colour follows the theme active when the avatar is built. Tapping the avatar
                // opens the account page.
                Avatar = new Avatar
                {
                    Size = 48,
                    PlaceholderLetters = profile.GetFullName()?.GetInitials() ?? string.Empty,
                    ImageUrl = persona.GetAvatarUrl(),
                    MainAvatarCommand = NavigateToUserProfileCommand,
                    AvatarColor = AppThemeUtil.CurrentTheme == AppTheme.Light
                        ? ColorUtil.GetColorFromResource("PrimaryLight")
                        : ColorUtil.GetColorFromResource("PrimaryDark"),
                    HasShadow = true
                };
            }
        }
    }

    /// <summary>
    /// Fetches the next page and builds its rows off the UI. The list change is sent through the
    /// executor. A failure is reported and the page number is rolled back.
    /// </summary>
    private async Task LoadItemsAsync(IPageLoadExecutor executor)
    {
        try
        {
            // The page number is advanced before the request and moved back if the request
            // fails.
            _currentPage++;

            var isFirstPage = _currentPage == 1;
            var request = await _teamService.GetMyTeamsAsync(page: _currentPage, itemsPerPage: PerPage);

            // Both flags are false when the response or its Result is null, which the code treats
            // the same as an empty page.
            var hasResults = request?.Result?.Count > 0;
            var hasMoreResults = request?.Result?.Count == PerPage;
            var newListOfItems = new List<ViewItem>();

            if (hasResults)
            {
                _teamService.PreloadTeamInformation(request?.Result);
                newListOfItems = request?.Result?.Select(BuildTeamViewItem)?.ToList() ?? newListOfItems;

                // The sponsor ad goes in at index 0, then the header goes in at index 0. The first
                // page therefore reads: header, sponsor ad, teams.
                if (isFirstPage)
                {
                    AddSponsorAdIfNeeded(newListOfItems);
                    newListOfItems.Insert(0, new TeamHomeHeaderItem
                    {
                        Title = BuildLocalizedString(nameof(AppRes.Teams)).Localized,
                        AddTeamText = BuildLocalizedString(nameof(AppRes.AddTeam)).Localized,
                        AddTeamCommand = NavigateToAddTeamCommand
                    });
                }

                // A short page is the last one, so the banner ad is queued for the end of this
                // batch.
                if (!hasMoreResults)
                {
                    AddAdsToListIfNeeded(newListOfItems);
                }
            }

            executor.UpdatePageContent(() => UpdateListItems(hasResults, hasMoreResults, newListOfItems));
        }
        catch (Exception ex)
        {
            // Undoing the earlier increment means a retry asks for the same page again.
            _currentPage--;
            ex.ReportNonFatalException();
        }
        finally
        {
            executor.UpdatePageContent(() => IsLoadingMoreItems = false);
        }
    }

    /// <summary>
    /// Applies a fetched page on the executor's thread. It reads _currentPage, which LoadItemsAsync
    /// has already advanced.
    /// </summary>
    private void UpdateListItems(bool hasResults, bool needsLoadMore, List<ViewItem> newItems)
    {
        if (hasResults)
        {
            // The new collection is filled before the swap, so bindings see the full first page in
            // one change.
            if (_currentPage == 1)
            {
                var items = new ObservableRangeCollection<ViewItem>();
                items.AddRange(newItems);
                lock (_collectionLock)
                {
                    Items = items;
                }
            }
            else
            {
                lock (_collectionLock)
                {
                    Items.AddRange(newItems);
                }
            }
        }
        else
        {
            // An empty first page clears the list. An empty later page keeps the rows already
            // loaded and, if any exist, adds the banner ad as the list end.
            if (_currentPage == 1)
            {
                lock (_collectionLock)
                {
                    Items = new ObservableRangeCollection<ViewItem>();
                }
            }
            ShowEmptyListView = Items.Count == 0;
            if (!ShowEmptyListView)
            {
                lock (_collectionLock)
                {
                    AddAdsToListIfNeeded(Items);
                }
            }
        }

        IsLoadMoreEnabled = hasResults && needsLoadMore;
    }

    /// <summary>
    /// Add-event is shown only to game or event admins, and chat only for the user's own teams.
    /// Placeholder initials are used only when there is no team image.
    /// </summary>
    private ViewItem BuildTeamViewItem(TSTeam team)
    {
        var hasPermissions = team.TeamPermissions?.IsEventAdmin == true || team.TeamPermissions?.IsGameAdmin == true;

        return new TeamHomeItem
        {
            Team = team,
            Avatar = new Avatar
            {
                ImageUrl = team.GetTeamImage(),
                Size = 48,
                Sport = team.TeamSportImage(),
                PlaceholderLetters = team.GetTeamImage() == null ? team.Name.GetInitials() : null,
                AvatarColor = team.GetAvatarColor()
            },
            ShowChatCommand = team.IsMyTeam() == true ? new Command<TeamHomeItem>(OnChatClicked) : null,
            AddEventCommand = hasPermissions ? new AsyncLockedCommand<TeamHomeItem>(OnAddEventOptionClicked) : null,
            ShowMoreOptionCommand = new AsyncLockedCommand<TeamHomeItem>(OnMoreOptionClicked),
            ShowTeamDetailsCommand = new AsyncLockedCommand<TeamHomeItem>(NavigateToTeamDetails)
        };
    }

    /// <summary>
    /// The check and the add are posted to the main thread, so they run after this method returns,
    /// on whatever the list holds at that point.
    /// </summary>
    private void AddAdsToListIfNeeded<T>(T list) where T : ICollection<ViewItem>
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (list.CanAddAds<AdViewItem>(RemoteConfig.AppAdsEnabled))
            {
                var ad = new AdViewItem()
                {
                    UnitId = RemoteConfig.AppAdsBannerUnitId,
                    Height = 150,
                    Width = (int)DeviceExtensions.GetDeviceScreenWidth() - 20,
                    IsLoading = true,
                    AdManager = this,
                    EventCategory = EventCategory.TeamsList
                };

                list.Add(ad);
            }
        });
    }

    private void AddSponsorAdIfNeeded(List<ViewItem> list)
    {
        // RemoteConfig is null-checked here before reading the ad flags.
        if (RemoteConfig != null && list.CanAddSponsorAds(RemoteConfig.AppAdsEnabled, RemoteConfig.AppSponsorAdsEnabled))
        {
            var sponsorAdItem = new SponsorAdViewItem
            {
                UnitId = RemoteConfig.AppSponsorAdsUnitId,
                Height = 50,
                Width = 320,
                IsLoading = true,
                AdManager = this,
                EventCategory = EventCategory.TeamsList
            };

            list.Insert(0, sponsorAdItem);
        }
    }

    /// <summary>
    /// Asks for confirmation, adding an extra warning for the user's own teams, then removes the
    /// team on the server while a loading indicator shows. The list changes only if removal
    /// succeeded and the row is still present.
    /// </summary>
    private async Task RemoveTeamAsync(TeamHomeItem team)
    {
        var teamName = team?.Team?.Name ?? string.Empty;
        var prefixMessage = team.IsMyTeam ? $"{AppRes.RemoveRosteredTeamMessage} " : string.Empty;
        var placementMessage = $"{prefixMessage}{string.Format(AppRes.RemoveTeamMessage, teamName)}";
        var shouldRemove = await Alerts.DisplayActionAlertAsync(AppRes.RemoveTeam, placementMessage, AppRes.Remove);
        var isTeamRemoved = false;

        if (shouldRemove)
        {
            await ExecuteTaskWithLoadingAsync(
                async () =>
                {
                    isTeamRemoved = await _teamService.RemoveFavoriteTeamAsync(team.Team?.Id);
                },
                () =>
                {
                    if (isTeamRemoved && Items.Contains(team))
                    {
                        lock (_collectionLock)
                        {
                            // If this was the last team row, the whole list is cleared, including
                            // header and ad rows, and the empty view is shown.
                            if (!Items.Where(item => item != team).Any(x => x is TeamHomeItem))
                            {
                                Items.Clear();
                                ShowEmptyListView = true;

                                return;
                            }

                            Items.Remove(team);
                        }
                    }
                });
        }
    }

    /// <summary>
    /// Each read of these properties returns a new AsyncLockedCommand instance.
    /// </summary>
    public ICommand NavigateToAddTeamCommand => new AsyncLockedCommand(NavigateToAddTeam);

    private Task NavigateToAddTeam()
    {
        return Navigation.NavigateToAsync(Routes.Instance.AddTeamRoute);
    }

    public ICommand NavigateToHelpWebViewCommand => new AsyncLockedCommand(NavigateToHelpWebView);

    private Task NavigateToHelpWebView()
    {
        return Navigation.NavigateToAsync(Routes.Instance.Webview, WebViewQueryProperty.Create(new WebViewItem
        {
            Title = AppRes.FindAndFollowTeams,
            Url = AppRes.FindFollowTeamsUrl
        }));
    }

    public ICommand NavigateToUserProfileCommand => new AsyncLockedCommand(NavigateToUserProfile);

    private Task NavigateToUserProfile()
    {
        return Navigation.NavigateToAsync(Routes.Instance.AccountRoute);
    }

    public ICommand NavigateToSearchTeamCommand => new AsyncLockedCommand(NavigateToSearchTeam);

    private Task NavigateToSearchTeam()
    {
        return Navigation.NavigateToAsync(Routes.Instance.SearchTeamRoute);
    }

    /// <summary>
    /// Pull-to-refresh reloads permissions, teams and per-team permissions but not the user header.
    /// </summary>
    [RelayCommand]
    private void PullToRefresh()
    {
        ReloadPage(TeamListDataOptions.Permissions | TeamListDataOptions.Teams | TeamListDataOptions.TeamPermissions);
    }

    private async Task OnMoreOptionClicked(TeamHomeItem team)
    {
        var buttonOptions = new string[]
        {
            AppRes.ViewTeam,
            AppRes.ShareTeam,
            AppRes.RemoveTeam
        };

        var option = await Alerts.DisplayActionSheetAsync(
            team.TeamName,
            AppRes.Cancel,
            null,
            buttonOptions);

        // Cancel, or closing the sheet, returns a value outside the options, so nothing happens.
        if (buttonOptions.Contains(option))
        {
            if (option == AppRes.ViewTeam)
            {
                await NavigateToTeamDetails(team);
            }
            else if (option == AppRes.ShareTeam)
            {
                ShareUtil.ShareTeam(team?.Team);
            }
            else
            {
                await RemoveTeamAsync(team);
            }
        }
    }

    /// <summary>
    /// The sheet lists only the actions the user's permissions allow. It is empty when
    /// TeamPermissions is null.
    /// </summary>
    private async Task OnAddEventOptionClicked(TeamHomeItem team)
    {
        var buttonOptions = new List<string>();
        if (team.Team.TeamPermissions != null)
        {
            if (team.Team.TeamPermissions.IsGameAdmin)
            {
                buttonOptions.Add(AppRes.AddGame);
            }
            if (team.Team.TeamPermissions.IsEventAdmin)
            {
                buttonOptions.Add(AppRes.AddEvent);
            }
        }

        var option = await Alerts.DisplayActionSheetAsync(
            team.TeamName,
            AppRes.Cancel,
            null,
            buttonOptions.ToArray());

        // Any listed choice that is not AddEvent can only be AddGame.
        if (buttonOptions.Contains(option))
        {
            if (option == AppRes.AddEvent)
            {
                await OnAddEventClicked(team);
            }
            else
            {
                await OnAddGameClicked(team);
            }
        }
    }

    private void OnChatClicked(TeamHomeItem team)
    {
        // The team id is passed as both arguments. The built link is handled as an app link, not
        // by direct navigation.
        var chatUri = AppLinkBuilder.GetChatDetailsUri(team?.Team?.Id, team?.Team?.Id);
        AppLinkHelper.HandleAppLinkUrl(chatUri);
    }

    private async Task OnAddEventClicked(TeamHomeItem team)
    {
        // Opens the event editor for this team with the current local time and a null first
        // argument.
        var queryProperty = ManageEventQueryProperty.Create(null, team.Team, DateTime.Now);
        await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditEventRoute, queryProperty);
    }

    private async Task OnAddGameClicked(TeamHomeItem team)
    {
        var queryProperty = ManageEventQueryProperty.Create(null, team.Team, DateTime.Now);
        await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditGameRoute, queryProperty);
    }

    private async Task NavigateToTeamDetails(TeamHomeItem team)
    {
        await Navigation.NavigateToAsync(Routes.Instance.TeamDetailsRoute, TeamDetailsQueryProperty.Create(team.Team, false));
    }

    /// <summary>
    /// Clears paging, flags and rows so the next load starts again from page 1 for the next user.
    /// </summary>
    protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
        IsLoadMoreEnabled = false;
        ShowEmptyListView = false;
        SetNeedsPageLoad();
        _currentPage = 0;

        lock (_collectionLock)
        {
            if (Items.Any())
            {
                Items.Clear();
            }
        }
    }

    /// <summary>
    /// Removes the event and messenger subscriptions added in the constructor before base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        _authenticationService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
        WeakReferenceMessenger.Default.UnregisterAll(this);

        base.Dispose(disposing);
    }

    /// <summary>
    /// Updates the shown avatar image in place, then forces a profile refresh without waiting for
    /// it.
    /// </summary>
    public virtual void Receive(UserAvatarUpdateItemMessage message)
    {
        if (message is not null)
        {
            if (Avatar != null)
            {
                Avatar.ImageUrl = message.Value;
            }

            // refresh authenticated user cache when getting avatar notification
            _ = _authenticationService.GetAuthenticatedUserAsync(true);
        }
    }

    /// <summary>
    /// Finds the team row by id. If other team rows exist only this row goes. If it is the last
    /// one, the list is cleared and the empty view is shown.
    /// </summary>
    public virtual void Receive(TeamListDeleteItemMessage message)
    {
        if (message?.Value == null)
        {
            return;
        }

        var list = Items.OfType<TeamHomeItem>();
        var team = list.FirstOrDefault(x => x.Team.Id.Equals(message.Value.Id));

        if (team != null)
        {
            lock (_collectionLock)
            {
                // This count re-enumerates Items, so it sees the collection as it is inside the
                // lock.
                if (list.Count() > 1)
                {
                    Items.Remove(team);

                    return;
                }

                Items.Clear();
                ShowEmptyListView = true;
            }
        }
    }

    /// <summary>
    /// A new team can land on any page, so the list reloads from page 1 with fresh permissions.
    /// </summary>
    public virtual void Receive(TeamListAddItemMessage message)
    {
        if (message?.Value == null)
        {
            return;
        }

        ReloadPage(TeamListDataOptions.Permissions | TeamListDataOptions.Teams);
    }

    /// <summary>
    /// Rebuilds the matching row at the same index. The existing team's HasFullAccess and
    /// TriggerRosterPersonas overwrite those values on the incoming team first.
    /// </summary>
    public virtual void Receive(TeamListUpdateItemMessage message)
    {
        if (message?.Value == null)
        {
            return;
        }

        var team = Items.OfType<TeamHomeItem>().FirstOrDefault(x => x?.Team?.Id == message?.Value?.Id);

        if (team != null && Items.Contains(team))
        {
            if (message.Value.TeamPermissions != null)
            {
                message.Value.TeamPermissions.HasFullAccess = team.Team?.TeamPermissions?.HasFullAccess ?? false;
            }
            message.Value.TriggerRosterPersonas = team.Team?.TriggerRosterPersonas;

            var viewItem = BuildTeamViewItem(message.Value);
            int index = Items.IndexOf(team);

            lock (_collectionLock)
            {
                Items.RemoveAt(index);
                Items.Insert(index, viewItem);
            }
        }
    }

    /// <summary>
    /// Ad callback. A failed ad row is removed. If it was the only item, the list is cleared and
    /// the empty view is shown.
    /// </summary>
    public void DidFailToReceiveAd(BaseAdViewItem viewItem)
    {
        if (viewItem != null && Items.Count > 0 && Items.Contains(viewItem))
        {
            lock (_collectionLock)
            {
                if (Items.Count > 1)
                {
                    Items.Remove(viewItem);
                    return;
                }

                Items.Clear();
                ShowEmptyListView = true;
            }
        }
    }
}
