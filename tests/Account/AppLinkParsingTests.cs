using Xunit;
using LanvaNix.Services.AppLinks.Impl;
using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix.Tests.Account;

/// <summary>The app's link routes: which screen a universal or dynamic link opens, with the ids it carries.</summary>
public class AppLinkParsingTests
{
    private static AppLink Parse(string url) => new AppLinkParser().TryParseUri(new Uri(url), out var link) ? link : null;

    [Fact]
    public void Links_map_to_their_screens_and_ids()
    {
        var ev = Parse("https://lanvanix.com/teams/12/schedule/events/ab34");
        Assert.Equal((LinkType.Event, "12", "ab34"), (ev.Link, ev.Query.PathVars.GetParamValue("TeamId"), ev.Query.PathVars.GetParamValue("EventId")));

        // A numeric id under /event is the other system's event; any other id is the app's own.
        Assert.Equal(LinkType.RalradexEvent, Parse("https://lanvanix.com/event/987").Link);
        Assert.Equal(LinkType.Event, Parse("https://lanvanix.com/event/e-987").Link);

        var magic = Parse("https://lanvanix.com/account/sign_in/magic_link/tok123");
        Assert.Equal((LinkType.MagicLink, "tok123"), (magic.Link, magic.Query.PathVars.GetParamValue("Token")));

        Assert.Null(Parse("https://lanvanix.com/nowhere/at/all"));

        // A link of the app's own scheme is moved onto an app host, which the link filter lets through.
        var own = new Uri(LanvaNix.AppLinkHelper.GetSanitizedAppLink("lanvanix://account"));
        Assert.Contains(own.Authority, new AppLinkUriFilter().GetSupportedAuthorities(own.Scheme));
        Assert.Equal(LinkType.Account, Parse(own.ToString()).Link);
    }
}
