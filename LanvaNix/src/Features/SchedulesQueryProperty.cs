/*
 * Packs a team into a navigation query dictionary under the key TSTeam and returns null when no
 * team is given, so the receiving page can bind the team by that key.
 */
using LanvaNix.Services.Model;
using System.Collections.Generic;

namespace LanvaNix.Features;

public static class SchedulesQueryProperty
{
    public static Dictionary<string, object>? Create(TSTeam? team)
    {
        if (team is LanvaNix.Services.Model.TSTeam)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("TSTeam", team);
            Dictionary<string, object> result = dictionary;
            return result;
        }
        return null;
    }
}
