using System;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Models;
using LanvaNix.Services.UriRouting;

namespace LanvaNix.Services.AppLinks.Impl
{
  /// <summary>
  /// Maps a URI path onto a LinkType through the configured routes.
  /// </summary>
  public class AppLinkParser : IAppLinkParser
  {
    protected UriRouter<LinkType> Router { get; }

    public AppLinkParser()
    {
      Router = new UriRouter<LinkType>();
      ConfigureRoutes();
    }

    /// <summary>
    /// Given the URI, attempt to create an AppLink
    /// </summary>
    /// <param name="uri">The URI to create an AppLink for</param>
    /// <param name="appLink">The created AppLink if successful</param>
    /// <returns>True if the AppLink was created. False otherwise.</returns>
    public bool TryParseUri(Uri uri, out AppLink appLink)
    {
      appLink = null;
      // On no match, appLink stays null and the method returns false.
      if (Router.TryGetMatch(uri, out var route))
      {
        appLink = new AppLink { Link = route.Target, Query = route.Query };
      }

      return appLink != null;
    }

    /// <summary>
    /// Virtual so subclasses can add or replace routes; it runs from the constructor, before any
    /// subclass constructor body.
    /// </summary>
    protected virtual void ConfigureRoutes()
    {
      Router.Configure(LinkType.App)
        .AddRoute("/");

      Router.Configure(LinkType.Account)
        .AddRoute("/account");

      Router.Configure(LinkType.AccountActivation)
        .AddRoute("/account/activate/{Token}");

      Router.Configure(LinkType.MagicLink)
        .AddRoute("/magic_links/{Token}")
        .AddRoute("/account/sign_in/magic_link/{Token}");

      Router.Configure(LinkType.Chat)
        .AddRoute("/team/{TeamId}/chats/{ChatId}");

      // Numeric constraint keeps "/event/{id}" as RalradexEvent only for digit ids; other ids fall
      // through to the Event route "/event/{EventId}".
      Router.Configure(LinkType.RalradexEvent)
        .AddRoute("/event/{RalradexEventId}")
        .AddConstraint("RalradexEventId", UriParamConstraint.Numeric);

      Router.Configure(LinkType.RalradexGame)
        .AddRoute("/game/{RalradexGameId}")
        .AddConstraint("RalradexGameId", UriParamConstraint.Numeric);

      // Several path spellings lead to the same Event target.
      Router.Configure(LinkType.Event)
        .AddRoute("/team/{TeamId}/events/{EventId}")
        .AddRoute("/teams/{TeamId}/schedule/events/{EventId}")
        .AddRoute("/teams/{TeamId}/schedule/event/{EventId}")
        .AddRoute("/event/{EventId}");

      Router.Configure(LinkType.Game)
        .AddRoute("/team/{TeamId}/game/{GameId}")
        .AddRoute("/teams/{TeamId}/schedule/games/{GameId}")
        .AddRoute("/teams/{TeamId}/schedule/game/{GameId}");
        
      Router.Configure(LinkType.ReportProblem)
        .AddRoute("/report-problem");
        
      Router.Configure(LinkType.Team)
        .AddRoute("/team/{TeamId}");

      Router.Configure(LinkType.UserSchedule)
        .AddRoute("/user-schedule")
        .AddRoute("/user_schedule");
    }
  }
}
