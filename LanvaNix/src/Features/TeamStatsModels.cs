using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

/// <summary>
/// Inherits the stat fields, so the selector must test this type before TeamStatsModel to give
/// headers their own template.
/// </summary>
public class TeamStatsHeaderModel : TeamStatsModel
{
    public string StatModuleTitle { get; set; }
}

public class TeamStatsModel : ViewItem, ITeamStat
{
    public string CurrentTeamStat { get; set; }
    public string OpponentTeamStat { get; set; }
    public string StatTitle { get; set; }
    public string StatModuleTitle { get; set; }
}

/// <summary>One row of the team stats grid; the page sorts by its field names.</summary>
public interface ITeamStat
{
    string CurrentTeamStat { get; }
    string OpponentTeamStat { get; }
    string StatTitle { get; }
    string StatModuleTitle { get; }
}
