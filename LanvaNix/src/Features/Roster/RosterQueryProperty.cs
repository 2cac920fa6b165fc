/*
 * Wraps a team in a navigation parameter dictionary under the key "TSTeam".
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Roster;

public static class RosterQueryProperty
{
    public static Dictionary<string, object> Create(TSTeam team)
    {
        var parameters = new Dictionary<string, object>();
        if (team != null)
            parameters.Add(nameof(TSTeam), team);
        // A null team yields null rather than an empty dictionary.
        return parameters.Count > 0 ? parameters : null;
    }
}
