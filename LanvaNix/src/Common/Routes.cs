/*
 * Central table of navigation route strings, held as readonly fields on one shared Routes object
 * that callers reach through Instance or GetInstance. The constructor is private, so GetInstance
 * is the only way to get an object, and every field takes its value from its initializer. The
 * values come in several forms: bare names, multi-segment paths, a single leading slash and a
 * double leading slash. The prefix is part of the string, so changing a route means keeping its
 * form as well as its name.
 */
namespace LanvaNix.Common
{
    /// <summary>
    /// All app routes are registered here.
    /// If they change a route we only need to change it here.
    /// </summary>
    public class Routes
    {
        //Singleton instance
        private static Routes _instance;

        /// <summary>
        /// MainPageRoute's value is also the first segment of the tab routes further down.
        /// </summary>
        public readonly string RootPageRoute = "router";
        public readonly string MainPageRoute = "home";
        public readonly string LaunchAdRoute = "launch_ad";

        //Login/Signup Pages
        public readonly string LoginPageRoute = "login";
        public readonly string LoginPasswordPageRoute = "password";
        public readonly string LoginMagicLinkPageRoute = "magic_link";
        public readonly string CreateAccountPageRoute = "create_account";

        //Update App Pages
        public readonly string MandatoryUpdateRoute = "/mandatory_update";
        public readonly string RecommendedUpdateRoute = "/recommended_update";
        
        //Main Tab Pages
        public readonly string TeamListRoute = "home/teams";
        public readonly string SchedulesRoute = "home/schedules";
        public readonly string ChatsRoute = "home/chats";
        public readonly string AccountRoute = "home/account";


        //Team Management Pages
        public readonly string SearchTeamRoute = "search_team";
        public readonly string AddTeamRoute = "add_team";
        public readonly string CreateOrEditTeamRoute = "create_edit_team";
        /// <summary>
        /// This has the same last segment as TeamDetailsRoute, but it is written with a double
        /// slash and the home segment, so the two strings are not interchangeable.
        /// </summary>
        public readonly string TeamCreatedTeamRoute = "//home/team_details";

        //Team Page
        public readonly string TeamDetailsRoute = "team_details";

        //Schedules
        public readonly string ScheduleRoute = "schedule";
        public readonly string CalendarSubscriptionRoute = "calendar_subscription";
        public readonly string EventDetailsRoute = "event_details";
        public readonly string CreateOrEditEventRoute = "create_edit_event";
        public readonly string CreateOrEditGameRoute = "create_edit_game";
        public readonly string ScoreGameRoute = "score_game";
        public readonly string SendRsvpRemindRoute = "send_rsvp_reminder";

        //Roster
        public readonly string TeamRosterRoute = "team_roster";
        public readonly string CreateOrEditMemberRoute = "create_edit_member";
        public readonly string TeamRosterMemberDetailRoute = "member_detail";
        public readonly string RosterPermissionsRoute = "roster_permissions";

        //Chats
        public readonly string ChatRoute = "chat";
        public readonly string TeamMessagesRoute = "team_messages";
        public readonly string ViewTeamMessageRoute = "view_team_message";
        public readonly string ComposeOrReplyTeamMessageRoute = "compose_reply_team_message";

        //Stats
        public readonly string TeamStatsRoute = "team_stats";
        public readonly string TeamStandingRoute = "team_standings";

        //News
        public readonly string TeamNewsRoute = "team_news";
        public readonly string TeamNewsArticleRoute = "team_article";

        //Media
        public readonly string TeamGalleriesRoute = "team_galleries";
        public readonly string TeamGalleryRoute = "team_gallery";
        public readonly string ManageMediaRoute = "manage_media";
        public readonly string ViewMediaPageRoute = "view_media_page";

        //Settings
        public readonly string Settings = "settings";
        public readonly string SettingsTeamNotifications = "teams_notifications";
        public readonly string SettingsGeneralNotifications = "general_notifications";
        public readonly string DeveloperMode = "developer_mode";
        public readonly string DeviceLogs = "device_logs";

        //Guarded Account
        public readonly string GuardedAccount = "guarded_account";
        /// <summary>
        /// EditGuardedProfile and EditGuardedProfileRoute share a name stem but hold different
        /// strings, so pick one by the field and not by its likeness.
        /// </summary>
        public readonly string EditGuardedProfile = "edit_guarded_profile";
        public readonly string EditGuardedProfileRoute = "edit_profile";
        public readonly string AddGuardian = "add_guardian";
        public readonly string RemoveGuardian = "remove_guardian";

        //Web View
        public readonly string Webview = "webview";

        //Color picker
        public readonly string ColorPickerRoute = "color_picker";

        //Location search routes
        public readonly string LocationSearchRoute = "location_search";
        public readonly string LocationDetailsRoute = "location_details";

        //test routes
        public readonly string TestHomePage = "test/home";
        public readonly string ComingSoonPage = "/home/comingsoon";
        public readonly string CollectionPageTest = "/home/home/collectionviewtest";
        public readonly string BlazorTest = "/blazorlab";

        //Constructor
        private Routes()
        {

        }

        //Get singleton instance
        public static Routes GetInstance()
        {
            // On the first call _instance is null, so the assignment creates the object, stores it
            // and yields it as the result; later calls return the stored object.
            return _instance ?? (_instance = new Routes());
        }

        /// <summary>
        /// Property form of GetInstance, so both paths hand back the same stored object.
        /// </summary>
        public static Routes Instance => GetInstance();
    }
}
