/*
 * Code-behind for a content view whose layout is loaded from its XAML.
 */
using DevExpress.Maui.Editors;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.Cells;

public partial class EventAttendeeCell : ContentView
{
    public EventAttendeeCell()
    {
        InitializeComponent();
    }
}
