using LanvaNix.Features.Team;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : _Common.MauiContentPage<TeamDetailsViewModel>
{
    // Item template for a private team row: each item gets its own cell.
    private readonly DataTemplate _privateTeamTemplate = new(() => new PrivateTeamCell());
}
