/*
 * Gives the event details page a data template that creates EventRsvpSummaryCell views.
 */
using Microsoft.Maui.Controls;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features {
    public partial class EventDetailsPage : global::LanvaNix._Common.MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager {
        /// <summary>
        /// Built once per page; the factory lambda makes a new cell each time the template is
        /// applied.
        /// </summary>
        private DataTemplate RsvpSummaryTemplate { get; } = new DataTemplate(() => new EventRsvpSummaryCell());
    }
}
