/*
 * Code-behind for a MAUI content view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Schedules.Cells
{
    public partial class EventAttendeeComponent : ContentView
    {
        public EventAttendeeComponent()
        {
            // Builds the XAML-defined children; named elements stay null before this runs.
            InitializeComponent();
        }
    }
}
