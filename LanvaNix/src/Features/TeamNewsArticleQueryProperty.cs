/*
 * Packs a team and an article into a navigation parameter dictionary keyed by their type names,
 * which match the QueryProperty names on TeamNewsArticleViewModel.
 */
using System.Collections.Generic;

namespace LanvaNix.Features;

public static class TeamNewsArticleQueryProperty
{
    public static Dictionary<string, object> Create(
        TeamNewsArticleViewItem article,
        Services.Model.TSTeam team)
    {
        Dictionary<string, object> properties = null;

        if (team != null)
        {
            properties = new Dictionary<string, object> { { nameof(Services.Model.TSTeam), team } };
        }

        if (article != null)
        {
            properties ??= new Dictionary<string, object>();
            properties.Add(nameof(TeamNewsArticleViewItem), article);
        }

        // Null when both inputs are null; otherwise holds only the non-null ones.
        return properties;
    }
}
