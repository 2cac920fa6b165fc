using LanvaNix._Common;
using LanvaNix.Features.Team;

namespace LanvaNix.Features;

public partial class TeamListPage : MauiContentPage<TeamListViewModel>
{
    // Item template of the team list: each team is shown in a HomeTeamCell.
    private DataTemplate TeamCellTemplate => new DataTemplate(() => new HomeTeamCell());
}
