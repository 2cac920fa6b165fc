/*
 * Gives the event details page a data template that builds game play cells.
 */
using Microsoft.Maui.Controls;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage
{
    private DataTemplate CreateGamePlayTemplate()
    {
        // The factory lambda makes a new cell each time the template is used.
        return new DataTemplate(() => new GamePlayCell());
    }
}
