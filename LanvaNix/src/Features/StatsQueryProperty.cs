using LanvaNix.Services.Model;

namespace LanvaNix.Features;

/// <summary>The navigation parameters of the stats page: its team under "TSTeam", as StatsViewModel reads it.</summary>
public static class StatsQueryProperty {
    public static Dictionary<string, object> Create(TSTeam? team) {
        if (team == null) {
            return null;
        }
        return new Dictionary<string, object> { { "TSTeam", team } };
    }
}
