/*
 * Packs an optional team into a dictionary under the key "TSTeam".
 */
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public static class StandingsQueryProperty {
    public static Dictionary<string, object> Create(TSTeam? team) {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        if (team != null) {
            dictionary.Add("TSTeam", team);
        }
        // A null team leaves the dictionary empty, so callers receive null rather than an empty
        // dictionary.
        if (dictionary.Count <= 0) {
            return null;
        }
        return dictionary;
    }
}
