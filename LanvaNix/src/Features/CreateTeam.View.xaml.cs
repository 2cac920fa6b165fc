/*
 * Builds a parameter dictionary that holds an optional team under the key TSTeam.
 */
namespace LanvaNix.Features;

public static class CreateTeamQueryProperty
{
    public static Dictionary<string, object> Create(Services.Model.TSTeam? team = null)
    {
        var dict = new Dictionary<string, object>();
        if (team != null)
        {
            dict.Add("TSTeam", team);
        }

        // With no team given, returns null rather than an empty dictionary.
        return dict.Count > 0 ? dict : null;
    }
}
