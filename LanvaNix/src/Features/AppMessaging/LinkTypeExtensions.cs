/*
 * Decides which link types must wait for a signed-in user: all except account activation and magic
 * link, which perform sign-in.
 */
using System.Linq;
using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix.Features.AppMessaging;

public static class LinkTypeExtensions
{
    public static bool NeedsAuthentication(this LinkType linkType)
    {
        var skippedLinks = new[]
        {
            LinkType.AccountActivation,
            LinkType.MagicLink,
        };
        return !skippedLinks.Contains(linkType);
    }
}
