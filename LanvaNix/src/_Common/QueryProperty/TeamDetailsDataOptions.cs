namespace LanvaNix._Common.QueryProperty;

/// <summary>What the team details page reloads.</summary>
[Flags]
public enum TeamDetailsDataOptions
{
    None = 0,
    Permissions = 1,
    Schedule = 2,
    Roster = 4,
    All = Permissions | Schedule | Roster
}
