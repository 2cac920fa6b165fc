/*
 * Builds a fresh location-details cell for each call, each with its own name scope, as the page's
 * location data template.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using LanvaNix._Common;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    object LoadDataTemplate()
    {
        var element = new EventLocationDetailsCell();
        // Each cell gets a new scope, so names registered inside one cell do not collide with
        // other cells or the page.
        NameScope.SetNameScope(element, new Microsoft.Maui.Controls.Internals.NameScope());
        return element;
    }
}
