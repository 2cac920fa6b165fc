/*
 * Part of the team details page that supplies a template rendering items as option-three cells.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.Features.Team;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
    /// <summary>
    /// Each read returns a new template, and each use of it creates a fresh cell.
    /// </summary>
    private DataTemplate Option3CellTemplate => new DataTemplate(() => new TeamDetailsOption3Cell());
}
