/*
 * Drives app startup and runtime behaviour by turning authentication, connectivity and lifecycle
 * events into app state, user state and flag changes on a shared state manager, and by registering
 * with a state coordinator the work to run when those states match. InitializeAsync sets Start on
 * the first run, which triggers SDK initialization and config loading. Config loading then picks
 * ShowLaunchAd or ShowStartPage, and each of those is wired to a navigation step. After the UI
 * calls UiReady, work keyed to Ready plus a user state or flags follows: finishing sign-in, push
 * setup, version checks and connectivity checks. Event handlers are attached in the constructor
 * and removed only by Dispose.
 */
using LanvaNix.Library.Application;
using LanvaNix.Services.Ads.Interfaces;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Lifecycle;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.SolviTro;
using LanvaNix.Services.Salesforce;
using AsyncAwaitBestPractices;
using LanvaNix._Common;
using LanvaNix._Common.Utils;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.AppUpdates;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.RateApp;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;

namespace LanvaNix.Services;

public class AppCoordinatorService : IDisposable
{
    /// <summary>
    /// Set after the first InitializeAsync, so the coordinator registrations happen once per
    /// instance and any later call is treated as a reopen of the app.
    /// </summary>
    private bool _initialized;

    // Concurrency control for internet alert
    private readonly SemaphoreSlim _internetAlertSemaphore = new(1, 1);
    /// <summary>
    /// Fast check done before the semaphore is tried; together they keep at most one no-internet
    /// alert on screen at a time.
    /// </summary>
    private bool _isInternetAlertShowing = false;

    // Base Dependencies
    private readonly StateManager stateManager;
    private readonly StateCoordinator stateCoordinator;

    // Other dependencies
    private readonly AuthenticationService authService;
    private readonly RemoteConfigService remoteConfigService;
    private readonly UserConfigService userConfigService;
    private readonly IPushTokenService tokenService;
    private readonly IFirebaseAuth firebaseAuth;
    private readonly IQuanenoService quanenoService;
    private readonly ISolviTroService solviTroService;
    private readonly LaunchAdService launchAdService;
    private readonly IAppTrackingService appTrackingService;
    private readonly ILifecycleService lifecycleService;
    
    public AppCoordinatorService(StateManager stateManager, StateCoordinator stateCoordinator, 
        AuthenticationService authService, RemoteConfigService remoteConfigService,
        UserConfigService userConfigService, IPushTokenService tokenService, IFirebaseAuth firebaseAuth,
        IQuanenoService quanenoService, ISolviTroService solviTroService, LaunchAdService launchAdService,
        IAppTrackingService appTrackingService, ILifecycleService lifecycleService)
    {
        // Every dependency is required, so a null argument stops construction with
        // ArgumentNullException before any event is wired.
        this.stateManager = stateManager ?? throw new ArgumentNullException(nameof(stateManager));
        this.stateCoordinator = stateCoordinator ?? throw new ArgumentNullException(nameof(stateCoordinator));
        this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        this.remoteConfigService = remoteConfigService ?? throw new ArgumentNullException(nameof(remoteConfigService));
        this.userConfigService = userConfigService ?? throw new ArgumentNullException(nameof(userConfigService));
        this.tokenService = tokenService ?? throw new ArgumentNullException(nameof(tokenService));
        this.firebaseAuth = firebaseAuth ?? throw new ArgumentNullException(nameof(firebaseAuth));
        this.quanenoService = quanenoService ?? throw new ArgumentNullException(nameof(quanenoService));
        this.solviTroService = solviTroService ?? throw new ArgumentNullException(nameof(solviTroService));
        this.launchAdService = launchAdService ?? throw new ArgumentNullException(nameof(launchAdService));
        this.appTrackingService = appTrackingService ?? throw new ArgumentNullException(nameof(appTrackingService));
        this.lifecycleService = lifecycleService ?? throw new ArgumentNullException(nameof(lifecycleService));
        
        // Subscriptions start here, so events can change state even before InitializeAsync runs;
        // Dispose detaches the same three groups of handlers.
        RegisterAuthenticationEvents();
        RegisterConnectivityEvents();
        RegisterAppLifecycleEvents();
    }

    #region IDisposable Support
    
    public virtual void Dispose()
    {
        UnregisterAuthenticationEvents();
        UnregisterConnectivityEvents();
        UnregisterAppLifecycleEvents();
    }

    #endregion

    #region InitializeApplication

    public Task InitializeAsync()
    {
        // Captured before the flag is set. The first call yields false and sets Start, which the
        // Start-keyed registrations react to. Any later call yields true and goes straight to
        // ShowStartPage, which skips config loading and the launch ad decision.
        bool isReopeningApp = _initialized;
        if (!_initialized)
        {
            // Runs only on the first call, so repeated calls add no duplicate registrations to the
            // coordinator.
            InitializeApplicationTasks();
            _initialized = true;
        }

        stateManager.SetAppState(isReopeningApp ? AppState.ShowStartPage : AppState.Start);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Called once the UI is up; Ready is the state most registrations in
    /// InitializeApplicationTasks wait on, either alone or combined with a user state or flags.
    /// </summary>
    public void UiReady()
    {
        stateManager.SetAppState(AppState.Ready);
    }

    /// <summary>
    /// Only registers actions with the coordinator, each with a state condition and a label;
    /// nothing runs here. Start-keyed steps fire after InitializeAsync sets Start. The
    /// ShowStartPage and ShowLaunchAd steps fire when LoadAppConfigsAsync or a reopen sets those
    /// states. Most of the others wait for Ready plus a user state or flags.
    /// CheckInternetConnectivity is registered twice: once on Ready, and again on becoming Active
    /// while Ready and Authenticated.
    /// </summary>
    private void InitializeApplicationTasks()
    {
        // Load Firebase Authentication
        stateCoordinator.RunOnceWhen(() => firebaseAuth.Initialize(),
            builder => builder.WithAppState(AppState.Start),
            "Initializing Firebase Auth");
        
        // Load Salesforce Marketing Cloud SDK (and register a device)
        stateCoordinator.RunOnceWhen(() => quanenoService.Initialize(),
            builder => builder.WithAppState(AppState.Start),
            "Initializing Salesforce Marketing Cloud SDK");

        // Load App Configs and then start the next screen (StartPage or LaunchAd)
        stateCoordinator.RunOnceWhen(LoadAppConfigsAsync, 
            builder => builder.WithAppState(AppState.Start),
            "Load App Configs");
        
        // Initialize SolviTro Consent Annotations (if app has it enabled)
        stateCoordinator.RunOnceWhen(() => solviTroService.Initialize(),
            builder => builder.WithAppState(AppState.Start),
            "Initializing SolviTro");
        
        // Navigate to StartPage if "Startpage" app state was triggered
        stateCoordinator.RunAnytimeWhen(NavigateToStartPageAsync,
            builder => builder.WithAppState(AppState.ShowStartPage),
            "Navigate to Start Page");
        
        // Navigate to LaunchAdPage if "LaunchAd" app state was triggered
        stateCoordinator.RunAnytimeWhen(NavigateToLaunchAdPageAsync,
            builder => builder.WithAppState(AppState.ShowLaunchAd),
            "Navigate to Launch Ad Page");
        
        // Load site/user configs when StartPage user state is "SignIn"
        stateCoordinator.RunAnytimeWhen(CompleteUserAuthenticationAsync,
            builder => builder.WithAppState(AppState.Ready).WithUserState(UserState.SignedIn),
            "Complete User Authentication");
        
        // Initialize push notifications if not initialize (This method already validate if needed)
        stateCoordinator.RunAnytimeWhen(tokenService.InitializeIfNeeded,
            builder => builder.WithAppState(AppState.Ready).WithUserState(UserState.Authenticated),
            "Initialize Push Notifications");

        // Request App Tracking Transparency Permission
        stateCoordinator.RunOnceWhen(appTrackingService.RequestTrackingAuthorization,
            builder => builder.WithAppState(AppState.Ready).WithAppFlags(AppFlags.NotificationsPermissionsRequested),
            "Request App Tracking Transparency Permission");
        
        // Check Internet Connectivity
        stateCoordinator.RunOnceWhen(CheckInternetConnectivity,
            builder => builder.WithAppState(AppState.Ready),
            "Check Internet Connectivity");
        
        // Show no internet alert
        stateCoordinator.RunAnytimeWhen(ShowNoInternetAlert,
            builder => builder
                .WithAppFlags(AppFlags.NoInternet)
                .WithAppLifecycleState(AppLifecycleState.Active),
            "Show No Internet Alert");
        
        // Run verification to ensure recommend/mandatory update are shown properly
        stateCoordinator.RunAnytimeWhen(VerifyNewVersionAvailable,
            builder => builder.WithAppState(AppState.Ready),
            "Run new app version verification");
            
        // Register device into Salesforce Marketing Cloud
        stateCoordinator.RunAnytimeWhen(quanenoService.RegisterUserIfNeededAsync,
            builder => builder.WithAppState(AppState.Ready)
                .WithUserState(UserState.Authenticated)
                .WithAppFlags(AppFlags.SalesforceSdkReady),
            "Register Salesforce Marketing Cloud SDK User");
            
        // Unregister device from Salesforce Marketing Cloud
        stateCoordinator.RunAnytimeWhen(quanenoService.UnregisterUserIfNeeded,
            builder => builder.WithAppState(AppState.Ready)
                .WithUserState(UserState.NotAuthenticated)
                .WithAppFlags(AppFlags.SalesforceSdkReady),
            "Unregister Salesforce Marketing Cloud SDK User");
        
        // Check internet connectivity when app is moved to foreground and has a registered user
        stateCoordinator.RunAnytimeWhen(CheckInternetConnectivity,
            builder => builder.WithAppLifecycleState(AppLifecycleState.Active)
                .WithAppState(AppState.Ready)
                .WithUserState(UserState.Authenticated),
            "Check Internet Connectivity when app is moved to foreground");
    }

    /// <summary>
    /// Always ends by setting ShowStartPage or ShowLaunchAd, so startup navigation goes ahead even
    /// when remote config or the ad check throws.
    /// </summary>
    private async Task LoadAppConfigsAsync()
    {
        // Starts as false, so any failure below falls back to the start page instead of the ad.
        var showLaunchAd = false;
        try
        {
            await remoteConfigService.InitializeAsync();
            // Must run after remote config initialization, because the criteria read their max
            // counts from RemoteConfig.Current.
            BuildRateAppCriteria();
            showLaunchAd = await launchAdService.ShouldShowAd();
        }
        catch (Exception e)
        {
            // The exception is reported and swallowed so the state change below still runs.
            e.ReportNonFatalException();
        }
        
        // show launch ad after checking remote config
        stateManager.SetAppState(showLaunchAd ? AppState.ShowLaunchAd : AppState.ShowStartPage);
    }

    /// <summary>
    /// Sets the user state from the stored auth check before navigating, so registrations keyed on
    /// Authenticated or NotAuthenticated react. Authenticated users go to the main page and
    /// everyone else goes to login.
    /// </summary>
    private async Task NavigateToStartPageAsync()
    {
        var isAuthenticated = await authService.IsAuthenticatedAsync();
        stateManager.SetUserState(isAuthenticated ? UserState.Authenticated : UserState.NotAuthenticated);
        var route = isAuthenticated ? Routes.Instance.MainPageRoute : Routes.Instance.LoginPageRoute;
        await Navigation.NavigateToAsync(route);
    }

    /// <summary>
    /// Runs on Ready with SignedIn, which OnAuthenticationSuccess sets. The auth sync and the user
    /// data load run concurrently. If either throws, WhenAll rethrows and the user state stays
    /// SignedIn instead of moving to Authenticated.
    /// </summary>
    private async Task CompleteUserAuthenticationAsync()
    {
        await Task.WhenAll(
            authService.SynchronizeAuthStateAsync(),
            userConfigService.LoadUserDataAsync());
        
        // Moving to Authenticated is what triggers the push token and user registration steps
        // keyed on Authenticated.
        stateManager.SetUserState(UserState.Authenticated);
    }

    #endregion
    
    #region Authentication

    /// <summary>
    /// Called from the constructor; each handler maps an auth outcome to a user state change.
    /// </summary>
    protected void RegisterAuthenticationEvents()
    {
        authService.AuthenticationSuccess += OnAuthenticationSuccess;
        authService.LogOutSuccess += OnLogOutSuccess;
        authService.UnauthorizedUserError += OnUnauthorizedUser;
    }

    protected void UnregisterAuthenticationEvents()
    {
        authService.AuthenticationSuccess -= OnAuthenticationSuccess;
        authService.LogOutSuccess -= OnLogOutSuccess;
        authService.UnauthorizedUserError -= OnUnauthorizedUser;
    }

    protected virtual void OnUnauthorizedUser(object sender, UnauthorizedUserEventArgs e)
    {
        // not being used yet
    }
    
    protected virtual void OnAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
    {
        // SignedIn is an intermediate state: combined with Ready it triggers
        // CompleteUserAuthenticationAsync, which then sets Authenticated.
        stateManager.SetUserState(UserState.SignedIn);
    }

    protected virtual void OnLogOutSuccess(object sender, LogOutSuccessEventArgs e)
    {
        // NotAuthenticated, together with Ready and the SDK-ready flag, matches the coordinator
        // step that unregisters the user.
        stateManager.SetUserState(UserState.NotAuthenticated);
        Navigation.RemoveNavigationBackStack();
        Navigation.NavigateTo(Routes.Instance.RootPageRoute);
    }
    
    #endregion

    #region LaunchAd

    /// <summary>
    /// Reached when LoadAppConfigsAsync sets ShowLaunchAd.
    /// </summary>
    private async Task NavigateToLaunchAdPageAsync()
    {
        await Navigation.NavigateToAsync(Routes.Instance.LaunchAdRoute);
    }

    #endregion

    #region AppReviewCriteria

    /// <summary>
    /// Appends four rate-app criteria whose max counts come from remote config. The first two keep
    /// the builder's default execution type, SubscribedTeam runs OnResumed and FavoritedTeam runs
    /// OnDemand. TryExecuteForceReset then runs on the shared review instance. Any exception is
    /// reported and swallowed, so LoadAppConfigsAsync still goes on to the ad check.
    /// </summary>
    protected virtual void BuildRateAppCriteria()
    {
        try
        {
            var remoteConfig = RemoteConfig.Current;
            RateAppServiceUtil.BuildAndAppendCriteria(ReviewApp.Instance,
                CriteriaBuilder.NewCriteria("RsvpTapped")
                    .WithMaxCount(remoteConfig.RateAppRsvpActionMax));
            RateAppServiceUtil.BuildAndAppendCriteria(ReviewApp.Instance,
                CriteriaBuilder.NewCriteria("GameEventSaved")
                    .WithMaxCount(remoteConfig.RateAppGameEventActionMax));
            RateAppServiceUtil.BuildAndAppendCriteria(ReviewApp.Instance,
                CriteriaBuilder.NewCriteria("SubscribedTeam")
                    .WithCriteriaExecutionType(CriteriaExecutionType.OnResumed)
                    .WithMaxCount(remoteConfig.RateAppSubscribeTeamActionMax));
            RateAppServiceUtil.BuildAndAppendCriteria(ReviewApp.Instance,
                CriteriaBuilder.NewCriteria("FavoritedTeam")
                    .WithCriteriaExecutionType(CriteriaExecutionType.OnDemand)
                    .WithMaxCount(remoteConfig.RateAppFavoriteTeamActionMax));
            ReviewApp.Instance.TryExecuteForceReset();
        }
        catch (Exception e)
        {
            e.ReportNonFatalException();
        }
    }

    #endregion

    #region Connectivity

    /// <summary>
    /// Connectivity.ConnectivityChanged is a static event that holds a reference to this instance
    /// until Dispose unsubscribes.
    /// </summary>
    private void RegisterConnectivityEvents()
    {
        Connectivity.ConnectivityChanged += OnConnectivityChanged;
    }

    private void UnregisterConnectivityEvents()
    {
        Connectivity.ConnectivityChanged -= OnConnectivityChanged;
    }

    /// <summary>
    /// Changes that arrive while Inactive are not recorded; the Active-state registration rechecks
    /// connectivity on resume, but only when Ready and Authenticated.
    /// </summary>
    private void OnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        // If app is minimized, do not check for connectivity events
        if (stateManager.CurrentAppLifecycleState == AppLifecycleState.Inactive)
        {
            return;
        }

        UpdateConnectivityState(e.NetworkAccess.IsConnectedToInternet());
    }

    private void UpdateConnectivityState(bool isConnectedToInternet)
    {
        // Read-modify-write of the whole flag set, so only the NoInternet bit changes. For
        // example, NotificationsPermissionsRequested|NoInternet with a connection becomes
        // NotificationsPermissionsRequested. Setting NoInternet is what the alert registration
        // waits on while Active.
        var flags = stateManager.CurrentAppFlags;
        if (isConnectedToInternet)
        {
            flags &= ~AppFlags.NoInternet;
        }
        else
        {
            flags |= AppFlags.NoInternet;
        }
        stateManager.SetAppFlags(flags);
    }

    /// <summary>
    /// When offline, shows the alert directly and also sets NoInternet, which can fire the
    /// coordinator's alert step too; the guards in ShowNoInternetAlert keep this to a single alert.
    /// </summary>
    private void CheckInternetConnectivity()
    {
        if (!Connectivity.Current.NetworkAccess.IsConnectedToInternet())
        {
            // Not awaited, so the flag update below does not wait for the user to dismiss the
            // alert.
            ShowNoInternetAlert().SafeFireAndForget();
            UpdateConnectivityState(false);
        }
        else
        {
            UpdateConnectivityState(true);
        }
    }
    
    /// <summary>
    /// Returns at once if an alert is already showing. WaitAsync(0) takes the semaphore only when
    /// it is free and never queues a second caller. The finally clears the flag and releases the
    /// semaphore even if displaying the alert throws.
    /// </summary>
    private async Task ShowNoInternetAlert()
    {
        if (_isInternetAlertShowing)
            return;

        if (await _internetAlertSemaphore.WaitAsync(0))
        {
            try
            {
                _isInternetAlertShowing = true;
                await Alerts.DisplayAlertAsync(AppRes.NoNetworkConnection, AppRes.ConnectToInternet, AppRes.OK);
            }
            finally
            {
                _isInternetAlertShowing = false;
                _internetAlertSemaphore.Release();
            }
        }
    }

    #endregion
    
    #region App Lifecycle
    
    /// <summary>
    /// Pause and resume set the lifecycle state that connectivity handling and the Active-keyed
    /// registrations depend on.
    /// </summary>
    private void RegisterAppLifecycleEvents()
    {
        lifecycleService.AppResumed += OnAppResumed;
        lifecycleService.AppPaused += OnAppPaused;
    }

    private void UnregisterAppLifecycleEvents()
    {
        lifecycleService.AppResumed -= OnAppResumed;
        lifecycleService.AppPaused -= OnAppPaused;
    }

    private void OnAppPaused(object? sender, EventArgs e)
    {
        stateManager.SetAppLifecycleState(AppLifecycleState.Inactive);
    }

    private void OnAppResumed(object? sender, EventArgs e)
    {
        stateManager.SetAppLifecycleState(AppLifecycleState.Active);
        // After marking Active, asks the shared review instance to try showing an in-app review
        // under the resume key.
        ReviewApp.Instance.TryShowInAppReview("RateAppShowOnResumedKey");
    }

    #endregion

    #region NewAppVersionAvailable

    /// <summary>
    /// Runs on Ready. "not_required" stops early, "immediate" means mandatory, and any other value
    /// is handled as a recommended update. Nothing happens unless the installed version is lower
    /// than the store version. A mandatory update always navigates; a recommended one navigates
    /// only when that store version does not equal the one recorded in preferences.
    /// </summary>
    private void VerifyNewVersionAvailable()
    {
        string updateType = LanvaNix._Common.RemoteConfig.Current.AppUpdateType;
        if (updateType == "not_required")
            return;

        bool isMandatoryUpdate = updateType == "immediate";
        string? storeVersion = LanvaNix._Common.RemoteConfig.Current.StoreVersionForAppUpdates;
        if (!IsCurrentVersionOutdated(storeVersion))
            return;

        if (isMandatoryUpdate)
        {
            Navigation.NavigateTo(Routes.Instance.MandatoryUpdateRoute);
        }
        else if (!RecommendedUpdateAlreadyShown(storeVersion))
        {
            var queryProperty = StoreVersionQueryProperty.Create(storeVersion);
            Navigation.NavigateTo(Routes.Instance.RecommendedUpdateRoute, queryProperty);
        }
    }

    /// <summary>
    /// Parses both strings as System.Version and compares them; for example, installed 2.3.1
    /// against store 2.4 compares as negative, so it is outdated. A null, empty or unparsable value
    /// throws, is reported and counts as not outdated, which suppresses any update prompt.
    /// </summary>
    private bool IsCurrentVersionOutdated(string? storeV)
    {
        try
        {
            Version currentVersion = new Version(AppInfo.Current.VersionString);
            Version storeVersion = new Version(storeV!);
            return currentVersion.CompareTo(storeVersion) < 0;
        }
        catch (Exception e)
        {
            e.ReportNonFatalException();
            return false;
        }
    }

    /// <summary>
    /// True only when the preference value equals this store version as an exact string.
    /// </summary>
    private bool RecommendedUpdateAlreadyShown(string? storeVersion) =>
        PreferencesExtensions.StoreVersionChecked == storeVersion;

    #endregion
}
