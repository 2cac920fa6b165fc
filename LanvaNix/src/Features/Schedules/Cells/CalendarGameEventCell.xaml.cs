/*
 * Frame subclass whose constructor only loads its layout from the paired XAML markup.
 */
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Xaml;
using Newtonsoft.Json;
using LanvaNix.Features.Schedules.Models.CustomCalendar;
using LanvaNix.Features.Schedules.ViewModels;

namespace LanvaNix.Features.Schedules.Cells;

public partial class CalendarGameEventCell : Frame
{
    public CalendarGameEventCell()
    {
        // Named XAML elements stay null until this call creates them.
        InitializeComponent();
    }
}
