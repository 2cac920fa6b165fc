namespace LanvaNix.Features;

/// <summary>
/// The navigation key under which a page receives its team (ManageEventQueryProperty adds the
/// team under the TSTeam type name).
/// </summary>
public static class TeamQueryProperty
{
    public const string Team = "TSTeam";
}
