/*
 * Holds app-wide settings tied to remote configuration keys, exposed through one instance reached
 * by Current. Each property carries a FirebaseRemoteValue attribute naming its remote key. Its
 * initializer, or the type default where none is given, is the value it holds unless something
 * sets it. Setters are private, so no code outside this class can assign them directly, and
 * nothing in the class itself assigns them beyond the initializers. The values mix units (hours,
 * minutes, seconds, milliseconds) and types, so readers must take the unit from each name.
 */
using LanvaNix.Services.Firebase;

namespace LanvaNix._Common;

public class RemoteConfig
{
    /// <summary>
    /// Built once during static initialization of the type, so Current returns this same object on
    /// every call.
    /// </summary>
    private static readonly RemoteConfig _instance = new RemoteConfig();
    public static RemoteConfig Current => _instance;

    /// <summary>
    /// This is in hours, not minutes like most cache settings below: the default 4 means four
    /// hours, or 240 minutes.
    /// </summary>
    [FirebaseRemoteValue("user_assignments_permission_cache_time_in_hours")]
    public int UserAssignmentsPermissionCacheTimeInHours { get; private set; } = 4;

    /// <summary>
    /// The photo and video gallery caches, singular and plural, each default to 60 minutes under
    /// separate keys, so each can be tuned alone.
    /// </summary>
    [FirebaseRemoteValue("cache_team_photo_gallery_for_x_minutes")]
    public int CacheTeamPhotoGalleryForXMinutes { get; private set; } = 60;

    [FirebaseRemoteValue("cache_team_video_gallery_for_x_minutes")]
    public int CacheTeamVideoGalleryForXMinutes { get; private set; } = 60;

    [FirebaseRemoteValue("cache_team_photo_galleries_for_x_minutes")]
    public int CacheTeamPhotoGalleriesForXMinutes { get; private set; } = 60;

    [FirebaseRemoteValue("cache_team_video_galleries_for_x_minutes")]
    public int CacheTeamVideoGalleriesForXMinutes { get; private set; } = 60;

    /// <summary>
    /// Standings and the stats, plays and roster caches that follow all default to 5 minutes, a
    /// twelfth of the 60-minute gallery defaults.
    /// </summary>
    [FirebaseRemoteValue("cache_team_standings_for_x_minutes")]
    public int CacheTeamStandingsForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_game_stats_for_x_minutes")]
    public int CacheGameStatsForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_player_stats_for_x_minutes")]
    public int CachePlayerStatsForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_game_plays_for_x_minutes")]
    public int CacheGamePlaysForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_game_detail_info_for_x_minutes")]
    public int CacheGameDetailInfoForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_team_roster_personas_for_x_minutes")]
    public int CacheTeamRosterPersonasForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_player_game_stats_for_x_minutes")]
    public int CachePlayerGameStatsForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_team_stats_for_x_minutes")]
    public int CacheTeamStatsForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_rostering_persona_for_x_minutes")]
    public int CacheRosteringPersonaForXMinutes { get; private set; } = 5;

    /// <summary>
    /// Sport positions go back to a 60-minute default, while the sports list below is kept far
    /// longer.
    /// </summary>
    [FirebaseRemoteValue("cache_sport_positions_x_minutes")]
    public int CacheSportPositionsXMinutes { get; private set; } = 60;

    [FirebaseRemoteValue("cache_sports_x_minutes")]
    public int CacheSportsXMinutes { get; private set; } = 10080; // 1 week (60 * 24 * 7 = 10080)

    [FirebaseRemoteValue("cache_team_folder_messages_for_x_minutes")]
    public int CacheTeamFolderMessagesForXMinutes { get; private set; } = 5;

    [FirebaseRemoteValue("cache_org_features_for_x_minutes")]
    public int CacheOrgFeaturesForXMinutes { get; private set; } = 5;

    /// <summary>
    /// 1500 minutes is 25 hours, so cached team menu items last just over a day.
    /// </summary>
    [FirebaseRemoteValue("cache_team_menu_items_for_x_minutes")]
    public int CacheTeamMenuItemsForXMinutes { get; private set; } = 1500;

    /// <summary>
    /// Another hours-based value: 12 hours equals 720 minutes.
    /// </summary>
    [FirebaseRemoteValue("cache_team_permissions_for_x_hours")]
    public int CacheTeamPermissionsForXHours { get; private set; } = 12;

    /// <summary>
    /// The time that must have passed since the user closed the Favorite Team Popup, in minutes
    /// before it will be able to show again
    /// </summary>
    [FirebaseRemoteValue("show_favorite_team_pop_up_in_x_minutes")]
    public int ShowFavortieTeamPopUpInXMinutes { get; private set; } = 10080;

    /// <summary>
    /// The time that must have passed since the user closed the Team Fan Popup, in minutes
    /// before it will be able to show again
    /// </summary>
    [FirebaseRemoteValue("show_team_fan_pop_up_every_x_minutes")]
    public int ShowTeamFanPopUpEveryXMinutes { get; private set; } = 10080;

    /// <summary>
    /// Kept as a plain string; with no remote value it stays at the built-in default.
    /// </summary>
    [FirebaseRemoteValue("developer_mode_password")]
    public string DeveloperModePassword { get; private set; } = "DEVELOPER_MODE_PASSWORD";

    #region Rate App Service

    /// <summary>
    /// Master switch for the rate-app prompt, and the only flag in this class that defaults to
    /// true; every other bool starts false.
    /// </summary>
    [FirebaseRemoteValue("rate_app_enabled")]
    public bool RateAppEnabled { get; private set; } = true;

    /// <summary>
    /// A double, so fractional hours can be expressed; the default 720 hours is 30 days.
    /// </summary>
    [FirebaseRemoteValue("rate_app_wait_time_in_hours")]
    public double RateAppWaitTimeInHours { get; private set; } = 720;

    /// <summary>
    /// The action maxima default to 3 for game/event actions, RSVPs and sent messages, and to 1 for
    /// subscribing to or favoriting a team.
    /// </summary>
    [FirebaseRemoteValue("rate_app_game_event_action_max")]
    public int RateAppGameEventActionMax { get; private set; } = 3;

    [FirebaseRemoteValue("rate_app_rsvp_action_max")]
    public int RateAppRsvpActionMax { get; private set; } = 3;

    [FirebaseRemoteValue("rate_app_chat_message_sent_action_max")]
    public int RateAppMessageActionMax { get; private set; } = 3;

    [FirebaseRemoteValue("rate_app_subscribe_team_action_max")]
    public int RateAppSubscribeTeamActionMax { get; private set; } = 1;

    [FirebaseRemoteValue("rate_app_favorite_team_action_max")]
    public int RateAppFavoriteTeamActionMax { get; private set; } = 1;

    /// <summary>
    /// Held as text; nothing here parses or compares it as a version.
    /// </summary>
    [FirebaseRemoteValue("rate_app_min_version")]
    public string RateAppMinVersion { get; private set; } = "7.1.3";

    /// <summary>
    /// In milliseconds: 1500 is a 1.5-second delay.
    /// </summary>
    [FirebaseRemoteValue("rate_app_show_alert_delay_in_milliseconds")]
    public int RateAppShowAlertDelayInMilliseconds { get; private set; } = 1500;

    /// <summary>
    /// In seconds, so the default 60 is one minute; it sits inside the rate-app region although its
    /// key has a different prefix.
    /// </summary>
    [FirebaseRemoteValue("ping_service_interval_time_in_seconds")]
    public int PingServiceIntervalTimeInSeconds { get; private set; } = 60;

    #endregion

    //This are all the params that requires update here when are added to Firebase remote config - Maui special
    //add them to this class one by one

    private RemoteConfig()
    {
    }

    //DON'T NEED TO ADD ANYTHING AFTER THIS LINE, ADD TO THE CLASS ABOVE FOR CLEANLINESS, ADD ANYTHING YOU WANT AS A NEW PROPERTY

    [FirebaseRemoteValue("chat_sponsor_ads_enabled")]
    public bool ChatSponsorAdsEnabled { get; private set; } = false;

    /// <summary>
    /// Strings with no initializer, such as this URL, are null until set, so readers must handle
    /// null.
    /// </summary>
    [FirebaseRemoteValue("help_center_url")]
    public string HelpCenterUrl { get; private set; }

    /// <summary>
    /// The explicit false matches the bool default; each flag from here to the end of the class
    /// starts off.
    /// </summary>
    [FirebaseRemoteValue("dark_mode_enabled")]
    public bool DarkModeEnabled { get; private set; } = false;

    [FirebaseRemoteValue("find_team_help_url")]
    public string FindTeamHelpUrl { get; private set; }

    [FirebaseRemoteValue("fcm_subscribe_every_time")]
    public bool FcmSubscribeEveryTime { get; private set; } = false;

    [FirebaseRemoteValue("reset_password_url")]
    public string ResetPasswordUrl { get; private set; }

    /// <summary>
    /// Ints with no initializer, including every TeamSearch…W property, start at 0.
    /// </summary>
    [FirebaseRemoteValue("team_search_prog_prim_w")]
    public int TeamSearchProgPrimW { get; private set; }

    [FirebaseRemoteValue("activity_feed_enabled")]
    public bool ActivityFeedEnabled { get; private set; } = false;

    /// <summary>
    /// Both app-update values are free text; nothing here limits AppUpdateType to a fixed set of
    /// values.
    /// </summary>
    [FirebaseRemoteValue("app_upd_store_version")]
    public string StoreVersionForAppUpdates { get; private set; }

    [FirebaseRemoteValue("app_upd_update_type")]
    public string AppUpdateType { get; private set; }

    [FirebaseRemoteValue("edit_account_enabled")]
    public bool EditAccountEnabled { get; private set; } = false;

    [FirebaseRemoteValue("team_search_prog_sec_w")]
    public int TeamSearchProgSecW { get; private set; }

    [FirebaseRemoteValue("teams_2")]
    public bool Teams2 { get; private set; } = false;

    [FirebaseRemoteValue("appsee_enabled")]
    public bool AppseeEnabled { get; private set; } = false;

    [FirebaseRemoteValue("solvitro_enabled")]
    public bool SolviTroEnabled { get; private set; } = false;

    [FirebaseRemoteValue("team_search_and_w")]
    public int TeamSearchAndW { get; private set; }

    [FirebaseRemoteValue("team_search_my_team_w")]
    public int TeamSearchMyTeamW { get; private set; }

    [FirebaseRemoteValue("quaneno_inapp_messaging")]
    public bool QuanenoInappMessaging { get; private set; } = false;

    [FirebaseRemoteValue("use_calendar_service")]
    public bool UseCalendarService { get; private set; } = false;

    /// <summary>
    /// This is text, not a flag; any structure inside it is left to whoever reads it.
    /// </summary>
    [FirebaseRemoteValue("marketing_notifications_preferences")]
    public string MarketingNotificationsPreferences { get; private set; }

    [FirebaseRemoteValue("team_search_team_name_w")]
    public int TeamSearchTeamNameW { get; private set; }

    [FirebaseRemoteValue("sporfie_button_enabled")]
    public bool SporfieButtonEnabled { get; private set; } = false;

    [FirebaseRemoteValue("home_screen_phase_1")]
    public bool HomeScreenPhase1 { get; private set; } = false;

    [FirebaseRemoteValue("advertiser_id")]
    public string AdvertiserId { get; private set; }

    [FirebaseRemoteValue("event_detail_ads")]
    public bool EventDetailAds { get; private set; } = false;

    [FirebaseRemoteValue("formstack_new_feedback_enabled")]
    public bool FormstackNewFeedbackEnabled { get; private set; } = false;

    /// <summary>
    /// An int that defaults to 0; the key names no unit.
    /// </summary>
    [FirebaseRemoteValue("admin_rostering_pause")]
    public int AdminRosteringPause { get; private set; }

    [FirebaseRemoteValue("login_help_url")]
    public string LoginHelpUrl { get; private set; }

    [FirebaseRemoteValue("team_search_my_org_w")]
    public int TeamSearchMyOrgW { get; private set; }

    [FirebaseRemoteValue("team_search_org_name_w")]
    public int TeamSearchOrgNameW { get; private set; }

    [FirebaseRemoteValue("independent_teams")]
    public bool IndependentTeams { get; private set; } = false;

    [FirebaseRemoteValue("terms_of_use_url")]
    public string TermsOfUseUrl { get; private set; }

    [FirebaseRemoteValue("sep_video_links_enabled")]
    public bool SEPVideoLinksEnabled { get; private set; } = false;

    /// <summary>
    /// In seconds; with no remote value the ad duration is 0.
    /// </summary>
    [FirebaseRemoteValue("adDurationInSeconds")]
    public int AdDurationInSeconds { get; private set; }

    /// <summary>
    /// Whole hours here, while LaunchAdIntervalInHours below is a double that allows fractions.
    /// </summary>
    [FirebaseRemoteValue("adIntervalInHours")]
    public int AdIntervalInHours { get; private set; }

    [FirebaseRemoteValue("adUnitId")]
    public string AdUnitId { get; private set; }

    [FirebaseRemoteValue("allowAdVariablesOverride")]
    public bool AllowAdVariablesOverride { get; private set; } = false;

    /// <summary>
    /// Color values are hex text, null until set; nothing here checks their format.
    /// </summary>
    [FirebaseRemoteValue("defaultButtonLabelColorHex")]
    public string DefaultButtonLabelColorHex { get; private set; }

    [FirebaseRemoteValue("defaultButtonPrimaryColorHex")]
    public string DefaultButtonPrimaryColorHex { get; private set; }

    [FirebaseRemoteValue("defaultButtonText")]
    public string DefaultButtonText { get; private set; }

    [FirebaseRemoteValue("defaultProgressBarColorHex")]
    public string DefaultProgressBarColorHex { get; private set; }

    [FirebaseRemoteValue("enableAdInterval")]
    public bool EnableAdInterval { get; private set; } = false;

    [FirebaseRemoteValue("enableAdPage")]
    public bool EnableAdPage { get; private set; } = false;

    /// <summary>
    /// The version is kept as text and is null by default, like LaunchAdMinAppSupportedVersion
    /// below.
    /// </summary>
    [FirebaseRemoteValue("minAppSupportedVersion")]
    public string MinAppSupportedVersion { get; private set; }

    [FirebaseRemoteValue("appAdsEnabled")]
    public bool AppAdsEnabled { get; private set; } = false;

    [FirebaseRemoteValue("appSponsorAdsEnabled")]
    public bool AppSponsorAdsEnabled { get; private set; } = false;

    [FirebaseRemoteValue("appAdsBannerUnitId")]
    public string AppAdsBannerUnitId { get; private set; }

    [FirebaseRemoteValue("appSponsorAdsUnitId")]
    public string AppSponsorAdsUnitId { get; private set; }

    [FirebaseRemoteValue("appAdsInterstitialUnitId")]
    public string AppAdsInterstitialUnitId { get; private set; }

    /// <summary>
    /// The launch-ad settings parallel the general ad settings above under a launchAd prefix, each
    /// with its own key, so the two sets are tuned independently.
    /// </summary>
    [FirebaseRemoteValue("launchAdEnabled")]
    public bool LaunchAdEnabled { get; private set; } = false;

    [FirebaseRemoteValue("launchAdMinAppSupportedVersion")]
    public string LaunchAdMinAppSupportedVersion { get; private set; }

    [FirebaseRemoteValue("launchAdUnitId")]
    public string LaunchAdUnitId { get; private set; }

    /// <summary>
    /// Seconds again, defaulting to 0 like AdDurationInSeconds.
    /// </summary>
    [FirebaseRemoteValue("launchAdDurationInSeconds")]
    public int LaunchAdDurationInSeconds { get; private set; }

    [FirebaseRemoteValue("launchAdDefaultButtonPrimaryColorHex")]
    public string LaunchAdDefaultButtonPrimaryColorHex { get; private set; }

    [FirebaseRemoteValue("launchAdDefaultButtonLabelColorHex")]
    public string LaunchAdDefaultButtonLabelColorHex { get; private set; }

    [FirebaseRemoteValue("launchAdDefaultProgressBarColorHex")]
    public string LaunchAdDefaultProgressBarColorHex { get; private set; }

    [FirebaseRemoteValue("launchAdIntervalEnabled")]
    public bool LaunchAdIntervalEnabled { get; private set; } = false;

    /// <summary>
    /// A double, unlike the int AdIntervalInHours, so 0.5 would mean a 30-minute interval.
    /// </summary>
    [FirebaseRemoteValue("launchAdIntervalInHours")]
    public double LaunchAdIntervalInHours { get; private set; }

    /// <summary>
    /// Null by default, like DefaultButtonText; nothing here supplies fallback text.
    /// </summary>
    [FirebaseRemoteValue("launchAdDefaultButtonText")]
    public string LaunchAdDefaultButtonText { get; private set; }

    [FirebaseRemoteValue("launchAdAllowAdVariablesOverride")]
    public bool LaunchAdAllowAdVariablesOverride { get; private set; } = false;

    /// <summary>
    /// Typed bool, whereas the related RateAppPromptResetDate below holds text.
    /// </summary>
    [FirebaseRemoteValue("rate_app_enabled_reset_date")]
    public bool RateAppEnabledResetDate { get; private set; } = false;

    /// <summary>
    /// Text that is null by default; nothing here parses it as a date.
    /// </summary>
    [FirebaseRemoteValue("rate_app_prompt_reset_date")]
    public string RateAppPromptResetDate { get; private set; }
}
