/*
 * Sets up the app's Shell. The constructor loads the shell items declared in XAML, gives them the
 * view model that supplies the tab titles, then fills Shell's global route table. When a page
 * navigates to a route name, Shell looks the name up in that table and pushes the matching page.
 * Each route name comes from the Routes singleton and is paired with a page type, and Shell builds
 * that page only when navigation reaches its route. The shell is built before any page inside it
 * can navigate, so every route is registered before its first use.
 */
using LanvaNix.Common;
using LanvaNix.Features;
using LanvaNix.Features.Account.GuardedAccount;
using LanvaNix.Features.AppUpdates;
using LanvaNix.Features.Chat;
using LanvaNix.Features.Roster;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Features.Settings;
using LanvaNix.Features.Settings.DeveloperMode;
using LanvaNix.Features.Team.AddGame;
using LanvaNix.Features.Test;
using LanvaNix.Features.WebView;
using LanvaNix._Common.Cells;
using LanvaNix._Lab;

namespace LanvaNix;

/// <summary>
/// The shell: the root routes (router, login, and the home tabs) are its items; every other route
/// in <see cref="Routes"/> is registered here to the page that serves it, and is pushed on top.
/// </summary>
public partial class AppShell : Shell
{
    public AppShell(AppShellViewModel viewModel)
    {
        // InitializeComponent has to run first: it builds the XAML shell items, and their bindings
        // then resolve against the context set on the next line.
        InitializeComponent();
        // The tab titles come from this context, as does the resource manager that the update
        // pages bind to; without it, those bindings would stay empty.
        BindingContext = viewModel;
        // Routing keeps one static table for the whole process, so these registrations outlive
        // this shell. A new AppShell registers the same route-to-type pairs again.
        RegisterRoutes();
    }

    private static void RegisterRoutes()
    {
        // Every name is read from the shared Routes instance, so a page that navigates by
        // Routes.Instance uses exactly the string registered here.
        var routes = Routes.Instance;

        Routing.RegisterRoute(routes.LaunchAdRoute, typeof(LaunchAdPage));

        // Login / sign-up
        Routing.RegisterRoute(routes.LoginPasswordPageRoute, typeof(LoginPasswordPage));
        Routing.RegisterRoute(routes.LoginMagicLinkPageRoute, typeof(LoginMagicLinkPage));
        Routing.RegisterRoute(routes.CreateAccountPageRoute, typeof(CreateAccountPage));

        // App updates
        Routing.RegisterRoute(routes.MandatoryUpdateRoute, typeof(MandatoryUpdatePage));
        Routing.RegisterRoute(routes.RecommendedUpdateRoute, typeof(RecommendedUpdatePage));

        // Team management and team page (TeamCreatedTeamRoute is home + TeamDetailsRoute)
        Routing.RegisterRoute(routes.SearchTeamRoute, typeof(TeamSearchPage));
        Routing.RegisterRoute(routes.AddTeamRoute, typeof(AddTeamPage));
        // One page type serves both creating and editing a team; this route name does not say
        // which mode is used.
        Routing.RegisterRoute(routes.CreateOrEditTeamRoute, typeof(CreateTeamPage));
        Routing.RegisterRoute(routes.TeamDetailsRoute, typeof(TeamDetailsPage));

        // Schedules
        Routing.RegisterRoute(routes.ScheduleRoute, typeof(SchedulesPage));
        Routing.RegisterRoute(routes.CalendarSubscriptionRoute, typeof(CalendarSubscriptionPage));
        Routing.RegisterRoute(routes.EventDetailsRoute, typeof(EventDetailsPage));
        // Events and games each have their own create-or-edit page. The game page gets its event
        // and selected day under the ManageGameQueryProperty keys.
        Routing.RegisterRoute(routes.CreateOrEditEventRoute, typeof(ManageEventPage));
        Routing.RegisterRoute(routes.CreateOrEditGameRoute, typeof(ManageGamePage));
        Routing.RegisterRoute(routes.ScoreGameRoute, typeof(ScoreGamePage));
        Routing.RegisterRoute(routes.SendRsvpRemindRoute, typeof(SendRsvpReminderPage));

        // Roster
        Routing.RegisterRoute(routes.TeamRosterRoute, typeof(RosterPage));
        // The member input page is also shared between adding and editing a roster member.
        Routing.RegisterRoute(routes.CreateOrEditMemberRoute, typeof(RosterMemberInputPage));
        Routing.RegisterRoute(routes.TeamRosterMemberDetailRoute, typeof(RosterMemberDetailsPage));
        Routing.RegisterRoute(routes.RosterPermissionsRoute, typeof(RosterPermissionSelectionPage));

        // Chats and team messages
        Routing.RegisterRoute(routes.ChatRoute, typeof(ChatPage));
        Routing.RegisterRoute(routes.TeamMessagesRoute, typeof(TeamMessagesPage));
        Routing.RegisterRoute(routes.ViewTeamMessageRoute, typeof(ViewTeamMessagePage));
        Routing.RegisterRoute(routes.ComposeOrReplyTeamMessageRoute, typeof(ComposeTeamMessagePage));

        // Stats, news, media
        Routing.RegisterRoute(routes.TeamStatsRoute, typeof(StatsPage));
        Routing.RegisterRoute(routes.TeamStandingRoute, typeof(StandingsPage));
        Routing.RegisterRoute(routes.TeamNewsRoute, typeof(TeamNewsPage));
        Routing.RegisterRoute(routes.TeamNewsArticleRoute, typeof(TeamNewsArticlePage));
        Routing.RegisterRoute(routes.TeamGalleriesRoute, typeof(TeamGalleriesPage));
        Routing.RegisterRoute(routes.TeamGalleryRoute, typeof(TeamGalleryPage));
        Routing.RegisterRoute(routes.ManageMediaRoute, typeof(ManageMediaPage));
        Routing.RegisterRoute(routes.ViewMediaPageRoute, typeof(ViewMediaPage));

        // Settings
        Routing.RegisterRoute(routes.Settings, typeof(SettingsPage));
        Routing.RegisterRoute(routes.SettingsTeamNotifications, typeof(TeamNotificationsPage));
        Routing.RegisterRoute(routes.SettingsGeneralNotifications, typeof(GeneralNotificationsPage));
        Routing.RegisterRoute(routes.DeveloperMode, typeof(DeveloperModePage));
        Routing.RegisterRoute(routes.DeviceLogs, typeof(DeviceLogsPage));

        // Guarded account
        Routing.RegisterRoute(routes.GuardedAccount, typeof(GuardedAccountPage));
        Routing.RegisterRoute(routes.EditGuardedProfileRoute, typeof(EditProfilePage));
        Routing.RegisterRoute(routes.AddGuardian, typeof(AddAGuardianPage));
        Routing.RegisterRoute(routes.RemoveGuardian, typeof(RemoveGuardianPage));

        // Web view, color picker, locations
        Routing.RegisterRoute(routes.Webview, typeof(WebViewPage));
        Routing.RegisterRoute(routes.ColorPickerRoute, typeof(MauiColorPickerPage));
        Routing.RegisterRoute(routes.LocationSearchRoute, typeof(LocationSearchPage));
        Routing.RegisterRoute(routes.LocationDetailsRoute, typeof(LocationDetailsPage));

        // Test pages (TestHomePage has no page)
        Routing.RegisterRoute(routes.ComingSoonPage, typeof(ComingSoonPage));
        Routing.RegisterRoute(routes.CollectionPageTest, typeof(CollectionViewPage));
        Routing.RegisterRoute(routes.BlazorTest, typeof(BlazorMain));
    }
}
