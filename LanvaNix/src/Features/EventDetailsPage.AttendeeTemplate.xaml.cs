/*
 * Builds the attendee item template for EventDetailsPage as a DataTemplate that creates
 * EventAttendeeComponent cells.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;

namespace LanvaNix.Features
{
    public partial class EventDetailsPage : global::LanvaNix._Common.MauiContentPage<global::LanvaNix.Features.EventDetailsViewModel> , global::LanvaNix.Features.IEventDetailsViewManager
	{
        /// <summary>
        /// Each call returns a separate DataTemplate instance.
        /// </summary>
        private static DataTemplate CreateAttendeeTemplate ()
        {
            // The factory lambda runs each time the template is inflated, so every rendered
            // attendee gets its own component rather than sharing one view.
            return new DataTemplate (() => new global::LanvaNix.Features.Schedules.Cells.EventAttendeeComponent ());
        }
	}
}
