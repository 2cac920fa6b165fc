/*
 * Gives the team details page one shared template that creates fan banner cells.
 */
using LanvaNix._Common;
using LanvaNix.Features.Team;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
  /// <summary>
  /// Each time the template's content is created, the factory runs and returns a new FanBannerCell.
  /// </summary>
  private readonly DataTemplate _fanBannerTemplate = new DataTemplate(() => new FanBannerCell());
}
