using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix.Services.AppLinks.Interfaces
{
    /// <summary>
    /// Asked before an app link opens; false cancels it.
    /// </summary>
    public delegate bool ShouldOpenAppLink(AppLink appLink);

    public interface IAppLinkParser
    {
        bool TryParseUri(Uri uri, out AppLink appLink);
    }

    /// <summary>
    /// The schemes and hosts whose links the app opens.
    /// </summary>
    public interface IUriLinkFilter
    {
        ISet<string> GetSupportedAuthorities(string scheme);
        ISet<string> GetSupportedSchemes();
    }

    public interface IAppLinkService
    {
        bool AppLinkingEnabled { get; set; }
        IUriLinkFilter UriFilter { get; set; }
        ShouldOpenAppLink ShouldOpenAppLink { get; set; }
        event EventHandler<AppLink> AppLinkOpened;
        event EventHandler<Exception> AppLinkError;
        bool TryOpenAppLink(string uri, out AppLink appLink);
        void DeferAppLinkUntil(AppLink appLink, string eventId);
        void HandleDeferredAppLinks(string eventId);
        void CancelDeferredAppLinks(string eventId);
    }
}

namespace LanvaNix.Services.AppLinks.Models
{
    /// <summary>
    /// What an app link opens.
    /// </summary>
    public enum LinkType
    {
        App,
        Account,
        AccountActivation,
        MagicLink,
        Team,
        Event,
        Game,
        RalradexEvent,
        RalradexGame,
        Chat,
        UserSchedule,
        ReportProblem,
        HelpCenter,
        PrivacyPolicy,
        TermsOfUse,
        AdChoices,
        CANotice,
        YourPrivacyChoices,
        RequestAccountDeletion
    }
}

namespace LanvaNix.Services.UriRouting
{
    /// <summary>
    /// What a path variable of a route may hold.
    /// </summary>
    public enum UriParamConstraint
    {
        Default,
        Numeric,
        Letters,
        Alphanumeric
    }
}
