/*
 * Gives the event details page one shared data template that creates game summary score cells.
 */
using Microsoft.Maui.Controls;

using LanvaNix._Common;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    /// <summary>
    /// The factory lambda runs each time the template is used, so no two items share a cell
    /// instance.
    /// </summary>
    private readonly DataTemplate _gameSummaryScoreCellTemplate = new(() => new GameSummaryScoreCell());
}
