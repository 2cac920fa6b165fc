/*
 * Code-behind for a MAUI content view whose constructor builds the layout declared in its XAML.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Schedules.Cells {
    public partial class EventAttendeesCollapse : global::Microsoft.Maui.Controls.ContentView {
        public EventAttendeesCollapse() {
            InitializeComponent();
        }
    }
}
