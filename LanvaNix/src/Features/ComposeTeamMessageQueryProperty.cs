/*
 * Builds the navigation query dictionary for the compose page. Its keys "TSTeam" and
 * "TeamMessageItem" match the QueryProperty attributes on ComposeTeamMessageViewModel, which fill
 * its Team and TeamMessageItem properties.
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features;
public static class ComposeTeamMessageQueryProperty
{
    public static Dictionary<string, object> Create(TSTeam team, TeamMessageItem? teamMessageItem = null)
    {
        Dictionary<string, object>? composePageQueryParams = null;

        if (team is not null)
        {
            composePageQueryParams = new Dictionary<string, object>()
            {
                { "TSTeam", team },
            };
        }

        if (teamMessageItem is not null)
        {
            // The dictionary is created here when no team was given, so the reply item can still
            // be added.
            composePageQueryParams ??= [];
            composePageQueryParams.Add("TeamMessageItem", teamMessageItem);
        }

        return composePageQueryParams!;
    }
}
