using DevExpress.Maui;
using Foundation;
using Microsoft.Extensions.Logging;
using ColorPicker.Maui;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Media;
using Plugin.Maui.AppRating;
using LanvaNix.Features;
using LanvaNix.Features.Account;
using LanvaNix.Features.Account.GuardedAccount;
using LanvaNix.Features.Chat;
using LanvaNix.Features.Roster;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Features.Settings;
using LanvaNix._Lab;
using LanvaNix._Common.Cells;
using LanvaNix.Platforms;
using LanvaNix.Services;
using LanvaNix.Services.AppLinks.Impl;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.AppRate;
using LanvaNix.Services.DataDog;
using LanvaNix.Services.Interfaces;
using LanvaNix.Services.SolviTro;
using LanvaNix.Services.RateApp;
using LanvaNix.Services.Salesforce;
using LanvaNix.Features.Settings.DeveloperMode;
using LanvaNix.Services.Lifecycle;
using LanvaNix.Services.Settings;
using LanvaNix.Library.Maui;
using LanvaNix.Services.Ads.Interfaces;
using Mopups.Hosting;
using LanvaNix.Platforms.iOS;
using LanvaNix.Platforms.iOS.Ads;
using LanvaNix.Platforms.iOS.Services;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.ApplicationModel;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;
using Firebase.CloudMessaging;
using LanvaNix.Features.AppMessaging;
using LanvaNix.Library.Application;
using Polly;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Http;
using System.Collections.Concurrent;
using Akavache;
using UIKit;

namespace LanvaNix;

public static class MauiProgram
{
    /// <summary>
    /// Builds the app: the libraries first, then the caches, the Refit clients, the services, view
    /// models and pages (the view models and pages resolve the services), the handlers and the
    /// lifecycle events.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .UseDevExpress()
            .UseDevExpressCollectionView()
            .ConfigureMopups()
            .UseLocalizationResourceManager(settings =>
            {
                settings.AddResource(LanvaNix.Resources.Strings.AppRes.ResourceManager);
                settings.RestoreLatestCulture(true);
            });

        builder.Services.AddMauiBlazorWebView();
#if DEBUG
        builder.Logging.AddDebug();
#endif

        InitializePlatformServices();
        RegisterCacheProviders(builder.Services);
        RegisterRefitServices(builder.Services);
        RegisterServices(builder.Services);
        RegisterViewModels(builder.Services);
        RegisterPages(builder.Services);
        RegisterCustomHandler(builder);
        ConfigureLifecycleEvents(builder);

        return builder.Build();
    }

    public static void InitializePlatformServices()
    {
    }

    private static void RegisterCacheProviders(IServiceCollection services)
    {
        // Must run before any BlobCache property is read below; the name given scopes where
        // Akavache keeps its caches.
        Akavache.Registrations.Start("LanvaNix");

        // https://github.com/reactiveui/Akavache/wiki/Getting-Started#static-singleton-pattern
        services.AddSingleton(BlobCache.Secure);
        services.AddSingleton(BlobCache.LocalMachine);
        services.AddSingleton(Preferences.Default);
    }

    private static void RegisterRefitServices(IServiceCollection services)
    {
        // One setup object builds every Refit client; each client is registered as a singleton, so
        // all consumers share those instances for the app's lifetime.
        var service = new ApiSetup();
        services.AddSingleton(service.OAuthRefitService);
        services.AddSingleton(service.OAuthUserRefitService);
        services.AddSingleton(service.SETeamsRefitService);
        services.AddSingleton(service.SEBossRefitService);
        services.AddSingleton(service.SERosterRefitService);
        // Registered under the interface type explicitly, so consumers asking for
        // ISEUserPersonaRefitService resolve it; the other clients register under the type of the
        // property value.
        services.AddSingleton(typeof(ISEUserPersonaRefitService), service.SEUserPersonaRefitService);
        services.AddSingleton(service.SECalendarRefitService);
        services.AddSingleton(service.SELocationRefitService);
        services.AddSingleton(service.GoogleRefitService);
        services.AddSingleton(service.TeamServiceSERefitService);
        services.AddSingleton(service.SEPlayRefitService);

        // The provider services wrap the clients registered above and resolve them from the
        // container, so the clients must be registered first.
        services.AddSingleton<OAuthRefitProviderService>(); // OAuthRefit
        services.AddSingleton<SEUserPersonaRefitProviderService>(); // SEUserPersonaRefit
        services.AddSingleton<SETeamsRefitProviderService>(); // SETeamsRefit
        services.AddSingleton<TeamServiceSERefitProviderService>(); // TeamServiceSERefit
        services.AddSingleton<SEBossRefitProviderService>(); // SEBossRefit
        services.AddSingleton<SERosterRefitProviderService>(); // SERosterRefit
        services.AddSingleton<SECalendarRefitProviderServices>(); // SECalendarRefit
        services.AddSingleton<SELocationRefitProviderServices>(); // SELocationRefit
        services.AddSingleton<GoogleRefitProviderService>(); // GoogleRefit
        services.AddSingleton<SEPlayRefitProvider>(); // SEPlayRefit
    }

    private static void RegisterServices(IServiceCollection services)
    {
        services.AddSingleton<StateManager>();
        services.AddSingleton<StateCoordinator>();
        services.AddSingleton<AppCoordinatorService>();
        services.AddSingleton<LaunchAdService>();
        services.AddSingleton<SystemBackendPingService>();

        services.AddSingleton<UserConfigService>();
        services.AddSingleton<TeamPermissionService>();

        services.AddSingleton<RemoteConfigService>();

        // Consumers ask for AuthenticationService and get LanvaNixAuthService; one instance serves
        // the whole app.
        services.AddSingleton<AuthenticationService, LanvaNixAuthService>();
        // Wraps the plugin's static default so it can be injected and replaced.
        services.AddSingleton<IAppRating>(AppRating.Default);
        services.AddSingleton<IPlatformAppRating, AppRatingImplementationiOS>();
        
        services.AddSingleton<IAlertAvailabilityService, AlertAvailabilityService>();

        services.AddSingleton<RateAppService>();

        services.AddSingleton<TeamService>();
        services.AddSingleton<TeamSettingsService>();
        services.AddSingleton<MarketingSettingsService>();
        services.AddSingleton<RosterService>();
        services.AddSingleton<BossService>();
        services.AddSingleton<CalendarService>();
        services.AddSingleton<DeviceInfoService>();
        services.AddSingleton<GooglePlaceService>();
        services.AddSingleton<LocationService>();
        services.AddSingleton<SEPlayService>();
        services.AddSingleton<IChatService, FirebaseChatService>();
        services.AddSingleton<IChatDraftService, ChatDraftService>();
        services.AddSingleton<TeamChannelUnreadService>();
        services.AddSingleton<TeamCacheService>();
        services.AddSingleton<Services.Listeners.TeamServiceMediator>();
        
        services.AddSingleton<IAppLinkParser, AppLinkParser>();
        services.AddSingleton<IAppLinkService, AppLinkService>();

        services.AddSingleton<IPushMessageService, PushMessageService>();
        services.AddSingleton<IPushTokenService, FirebasePushTokenService>();

        // Transient registrations give each resolving consumer its own instance; a transient
        // injected into a singleton still lives as long as that singleton.
        services.AddTransient<RepositoryFactory>();
        services.AddSingleton<IFirebaseAuth, FirebaseAuthImpl>();
        services.AddTransient<IFirebaseAnalytics, FirebaseAnalyticsImpl>();
        services.AddTransient<IFirebaseDynamicLinks, FirebaseDynamicLinksImpl>();
        services.AddTransient<IFirebaseRemoteConfig, FirebaseRemoteConfigImpl>();
        services.AddSingleton<IFirebaseStorageService, FirebaseStorageService>();

        // Uses the shared static badge instance rather than building a new one.
        services.AddSingleton<IBadge>(Badge.Default);

        services.AddTransient<IAnalytics, AnalyticsImpl>();
        services.AddTransient<IDataDogAnalytics, DataDogAnalyticsImpl>();
        services.AddSingleton<IQuanenoService, QuanenoService>();
        services.AddSingleton<ISolviTroService, SolviTroService>();

        services.AddSingleton<IAppTrackingService, AppTrackingService>();
        services.AddSingleton<ILifecycleService, LifecycleService>();

        services.AddSingleton<IBottomSheetsService, BottomSheetsService>();
    }

    private static void RegisterViewModels(IServiceCollection services)
    {
        // A page registered among the view models; it is transient like the other pages.
        services.AddTransient<AddAGuardianPage>();
        services.AddTransient<EditProfileViewModel>();
        services.AddTransient<GuardedAccountViewModel>();
        services.AddTransient<AccountViewModel>();
        services.AddTransient<AddAGuardianViewModel>();
        services.AddTransient<RemoveGuardianViewModel>();
        // Singleton, so message state persists across every screen that injects it, unlike the
        // transient view models around it.
        services.AddSingleton<AppMessagingViewModel>();

        // Chat
        services.AddTransient<ChatPageViewModel>();
        services.AddTransient<ChatListViewModel>();

        services.AddTransient<TeamGalleriesViewModel>();
        services.AddTransient<BaseGalleryViewModel>();
        services.AddTransient<TeamGalleryViewModel>();
        services.AddTransient<ManageMediaViewModel>();
        services.AddTransient<ViewMediaPageViewModel>();

        services.AddTransient<BaseLoginViewModel>();
        services.AddTransient<LoginViewModel>();
        services.AddTransient<LoginPasswordViewModel>();
        services.AddTransient<CreateAccountViewModel>();
        services.AddTransient<LoginMagicLinkViewModel>();

        services.AddTransient<RosterViewModel>();
        services.AddTransient<RosterMemberDetailsViewModel>();
        services.AddTransient<RosterMemberInputViewModel>();
        services.AddTransient<RosterPermissionSelectionViewModel>();

        // Shell and router view models are singletons, matching the single RouterPage instance
        // registered with the pages.
        services.AddSingleton<AppShellViewModel>();
        services.AddSingleton<LanvaNix.Features.RouterViewModel>();
        services.AddTransient<ScoreGameViewModel>();
        services.AddTransient<CalendarSubscriptionViewModel>();
        services.AddTransient<ManageGameViewModel>();
        services.AddTransient<ManageEventViewModel>();
        services.AddTransient<EventDetailsViewModel>();
        services.AddTransient<LocationSearchViewModel>();
        services.AddTransient<LocationDetailsViewModel>();
        services.AddTransient<SchedulePageViewModel>();

        services.AddTransient<SendRsvpReminderViewModel>();
        services.AddTransient<SettingsViewModel>();
        services.AddTransient<TeamNotificationsViewModel>();
        services.AddTransient<GeneralNotificationsViewModel>();
        services.AddTransient<DeveloperModeViewModel>();
        services.AddTransient<DeviceLogsViewModel>();

        services.AddTransient<StandingsViewModel>();
        services.AddTransient<StatsViewModel>();

        services.AddTransient<CreateTeamViewModel>();
        services.AddTransient<AddTeamViewModel>();
        services.AddTransient<TeamSearchViewModel>();
        services.AddTransient<TeamDetailsViewModel>();
        services.AddTransient<TeamListViewModel>();
        services.AddTransient<TeamMessagesViewModel>();
        services.AddTransient<ViewTeamMessageViewModel>();
        services.AddTransient<ComposeTeamMessageViewModel>();
        services.AddTransient<TeamNewsViewModel>();
        services.AddTransient<TeamNewsArticleViewModel>();

        services.AddTransient<LanvaNix.Features.WebView.WebViewViewModel>();
    }

    private static void RegisterPages(IServiceCollection services)
    {
        services.AddTransient<AccountPage>();
        services.AddTransient<GuardedAccountPage>();
        services.AddTransient<RemoveGuardianPage>();
        services.AddTransient<EditProfilePage>();
        
        // Chat
        services.AddTransient<ChatListPage>();
        services.AddTransient<ChatPage>();

        services.AddTransient<MauiColorPickerPage>();
        services.AddTransient<TeamGalleriesPage>();
        services.AddTransient<GalleryPage>();
        services.AddTransient<TeamGalleryPage>();
        services.AddTransient<ManageMediaPage>();
        services.AddTransient<ViewMediaPage>();

        services.AddTransient<LoginPage>();
        services.AddTransient<LoginPasswordPage>();
        services.AddTransient<LoginMagicLinkPage>();
        services.AddTransient<CreateAccountPage>();
        services.AddTransient<LaunchAdPage>();

        services.AddTransient<RosterPage>();
        services.AddTransient<RosterMemberDetailsPage>();
        services.AddTransient<RosterMemberInputPage>();
        services.AddTransient<RosterPermissionSelectionPage>();

        // The only singleton page: every navigation to it gets the same instance and its state.
        services.AddSingleton<RouterPage>();
        services.AddTransient<SchedulesPage>();
        services.AddTransient<EventDetailsPage>();
        services.AddTransient<Features.Team.AddGame.ManageGamePage>();
        services.AddTransient<ManageEventPage>();
        services.AddTransient<LocationSearchPage>();
        services.AddTransient<LocationDetailsPage>();
        services.AddTransient<CalendarSubscriptionPage>();
        services.AddTransient<ScoreGamePage>();
        services.AddTransient<SendRsvpReminderPage>();
        services.AddTransient<SettingsPage>();
        services.AddTransient<TeamNotificationsPage>();
        services.AddTransient<GeneralNotificationsPage>();
        services.AddTransient<DeveloperModePage>();
        services.AddTransient<DeviceLogsPage>();

        services.AddTransient<StandingsPage>();
        services.AddTransient<StatsPage>();
        services.AddTransient<TeamListPage>();
        services.AddTransient<TeamSearchPage>();
        services.AddTransient<TeamDetailsPage>();
        services.AddTransient<AddTeamPage>();
        services.AddTransient<CreateTeamPage>();
        services.AddTransient<TeamMessagesPage>();
        services.AddTransient<ViewTeamMessagePage>();
        services.AddTransient<ComposeTeamMessagePage>();
        services.AddTransient<TeamNewsPage>();
        services.AddTransient<TeamNewsArticlePage>();

        services.AddTransient<LanvaNix.Features.WebView.WebViewPage>();

        services.AddTransient<BlazorMain>();
    }

    /// <summary>
    /// Handler registrations made later for the same view type replace earlier ones, so order
    /// matters if a type is registered twice.
    /// </summary>
    private static void RegisterCustomHandler(MauiAppBuilder builder)
    {
        builder.ConfigureMauiHandlers(handlers =>
        {
            handlers.AddHandler<Common.Components.INativeScheduleView, _Common.ViewHandler.ScheduleViewHandler>();
        });

        builder.ConfigureMauiHandlers(handlers =>
        {
            // Replaces the default handler for every Shell in the app with the custom renderer.
            handlers.AddHandler<Shell, CustomShellRenderer>();
            handlers.AddHandler<Platforms.Views.INativeBannerView, Platforms.Handlers.MauiBannerViewHandleriOS>();
        });

        builder.ConfigureMauiHandlers(handlers =>
        {
            handlers.AddHandler<_Common.ExtendedContentPage, Platforms.Handlers.ExtendedContentPageHandler>();
            handlers.AddHandler<_Common.Components.ExtendedEditor, Platforms.Handlers.ExtendedEditorHandler>();
            handlers.AddHandler<_Common.Components.ExtendedEntry, Platforms.Handlers.ExtendedEntryHandler>();

            // Every Label in the app uses this handler in place of the default one.
            handlers.AddHandler<Label, Platforms.Handlers.LabelHandlerFix>();
        });

        // Applies to every layout, not only long-press ones: the type check below filters, so
        // layouts that do not implement the interface are left untouched. A new recognizer is
        // added on each run of this mapping, so re-mapping the same view stacks recognizers.
        Microsoft.Maui.Handlers.LayoutHandler.Mapper.AppendToMapping("LongPressCustomHandler", (handler, view) =>
        {
            if (view is _Common.Components.ILayoutLongPress layout)
            {
                // UIKit views only receive touches when interaction is enabled, and plain
                // container views may have it off; without this the recognizer never fires.
                ((UIView)handler.PlatformView).UserInteractionEnabled = true;
                ((UIView)handler.PlatformView).AddGestureRecognizer(new UILongPressGestureRecognizer(() =>
                {
                    // A null command is allowed; the press is then ignored rather than throwing.
                    layout.LongPress?.Execute(null);
                }));
            }
        });

        // Reuses the "LongPressCustomHandler" key from the mapping above; both appends stay in the
        // mapper, and this one adds the tap recognizer for tappable layouts.
        Microsoft.Maui.Handlers.LayoutHandler.Mapper.AppendToMapping("LongPressCustomHandler", (handler, view) =>
        {
            if (view is _Common.Components.ILayoutTappable layout)
            {
                ((UIView)handler.PlatformView).UserInteractionEnabled = true;
                ((UIView)handler.PlatformView).AddGestureRecognizer(new UITapGestureRecognizer(() =>
                {
                    // As with long press, a missing Tap command makes the tap a no-op.
                    layout.Tap?.Execute(null);
                }));
            }
        });

        // Empty mappings: they run for every editor and entry but change nothing.
        Microsoft.Maui.Handlers.EditorHandler.Mapper.AppendToMapping("androidUnderLineHandler", (handler, view) =>
        {
        });

        Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("entryCustomHandler", (handler, view) =>
        {
        });

        // https://devblogs.microsoft.com/xamarin/xamarin-forms-4-0-preview-3/
        // https://github.com/xamarin/Xamarin.Forms/issues/13211#issuecomment-783814014
        Microsoft.Maui.Handlers.ScrollViewHandler.Mapper.AppendToMapping("ContentSize", (handler, view) =>
        {
            // Pushes the cross-platform content size onto the native scroll view, then re-arranges
            // it to its current frame so the new size takes effect without waiting for another
            // layout pass.
            ((UIScrollView)handler.PlatformView).UpdateContentSize(handler.VirtualView.ContentSize);
            handler.PlatformArrange(((UIView)handler.PlatformView).Frame.ToRectangle());
        });

        Microsoft.Maui.Handlers.EditorHandler.Mapper.AppendToMapping("EditorChange",
            (handler, view) => { ((UITextView)handler.PlatformView).InputAccessoryView = null; });
    }

    private static void ConfigureLifecycleEvents(MauiAppBuilder builder)
    {
        builder.ConfigureLifecycleEvents(events =>
        {
            events.AddiOS(ios =>
            {
                // https://stackoverflow.com/a/71090383
                ios.OnActivated(application => 
                {
                    // Resolved through the locator at event time rather than captured here,
                    // because the container does not exist yet while the builder is being
                    // configured. The null-conditional call means an event that arrives before the
                    // service can be resolved is skipped.
                    Services.Locator.GetService<ILifecycleService>()?.OnAppResumed();
                });

                ios.OnResignActivation(application =>
                {
                    // Same late lookup as for activation; resigning active fires on interruptions
                    // such as calls or the app switcher, not only on going to the background.
                    Services.Locator.GetService<ILifecycleService>()?.OnAppPaused();
                });
            });
        });
    }
}
