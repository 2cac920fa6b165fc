/*
 * Creates a content view whose layout comes entirely from its XAML markup.
 */
using LanvaNix.Features;
using LanvaNix.Services;

namespace LanvaNix.Features.Schedules.Cells;

public partial class CalendarNextTeamEventCell : ContentView
{
    public CalendarNextTeamEventCell()
    {
        // Named XAML elements stay null until this call builds them.
        InitializeComponent();
    }
}
