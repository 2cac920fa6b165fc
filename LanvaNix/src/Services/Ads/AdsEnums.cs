namespace LanvaNix.Services.Ads
{
    /// <summary>
    /// The screen an ad is shown on (its advertiser key is AdsEnumExtensions.Key).
    /// </summary>
    public enum Screen
    {
        TeamsList,
        TeamDetails,
        Roster,
        EventDetails,
        GameDetails,
        PracticeDetails,
        Stat,
        Standings,
        Chat,
        ChatList,
        LaunchAd,
        Quaneno
    }

    /// <summary>
    /// The kind of page an ad request comes from.
    /// </summary>
    public enum EventCategory
    {
        TeamsList,
        TeamDetails,
        Roster,
        EventDetails,
        GameDetails,
        Stat,
        Standings,
        Chat,
        ChatList,
        LaunchAd
    }

    /// <summary>
    /// The advertiser-data categories.
    /// </summary>
    public enum Category
    {
        Age,
        Gender,
        Household,
        NumberOfProfiles,
        OnRoster,
        Roles,
        Screen,
        Sports,
        Timeframe
    }

    public enum Timeframe
    {
        PreGameDay,
        GameDay,
        PostGameDay,
        PreEventDay,
        EventDay,
        PostEventDay
    }

    public enum Role
    {
        OrgAdmin,
        Coach
    }

    public enum Household
    {
        Sole,
        Guardian,
        CoGuardian
    }
}

namespace LanvaNix.Services.Models
{
    public enum Gender
    {
        Unspecified,
        Male,
        Female
    }
}

namespace LanvaNix.Services.RateApp
{
    /// <summary>
    /// When a rate-app criterion is checked: at once, on demand, on the home page or on resume.
    /// </summary>
    public enum CriteriaExecutionType
    {
        InInstant,
        OnDemand,
        OnHomePage,
        OnResumed
    }
}

namespace LanvaNix.Services.SolviTro
{
    public enum SolviTroInitializationStatus
    {
        None, // not started or not finished yet (the default)
        Success,
        Error,
        Timeout
    }

    /// <summary>
    /// The consent SDK as the app uses it.
    /// </summary>
    public interface ISolviTroService
    {
        SolviTroInitializationStatus SolviTroInitializationResult { get; }
        string CookieSettingButtonText { get; }
        bool IsUsRegion { get; }
        void Initialize();
        void ShowPreferenceCenter();
    }
}

namespace LanvaNix.Services.Lifecycle
{
    public interface ILifecycleService
    {
        event EventHandler AppResumed;
        event EventHandler AppPaused;
        bool IsAppActive { get; }
        void OnAppResumed();
        void OnAppPaused();
    }
}

namespace LanvaNix.Services.Ads.Interfaces
{
    /// <summary>
    /// Asks the user (once) whether the app may track for ads.
    /// </summary>
    public interface IAppTrackingService
    {
        void RequestTrackingAuthorization();
    }
}

namespace LanvaNix.Services
{
    /// <summary>
    /// A launch ad's creative, as the ad server sends it.
    /// </summary>
    public interface IAdEvent
    {
        string Image { get; set; }
        string ButtonPrimaryColorHex { get; set; }
        string ButtonLabelColorHex { get; set; }
        string ProgressBarColorHex { get; set; }
        string ButtonText { get; set; }
        string CreativeID { get; set; }
        string ImpressionTracker { get; set; }
        string ClickTracker { get; set; }
    }
}

namespace LanvaNix.Services.RateApp
{
    /// <summary>
    /// The platform's in-app review prompt.
    /// </summary>
    public interface IPlatformAppRating
    {
        Task PerformInAppRateAsync();
    }
}
