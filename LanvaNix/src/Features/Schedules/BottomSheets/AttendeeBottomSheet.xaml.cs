/*
 * Code-behind for a schedules bottom sheet whose content comes entirely from its XAML markup.
 */
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.DependencyInjection;
using LanvaNix._Common.Components;
using LanvaNix.Features.Schedules.Cells;
using LanvaNix.Interfaces;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class AttendeeBottomSheet : BaseDXBottomSheet
{
    public AttendeeBottomSheet()
    {
        // Loads the XAML-declared layout; named elements stay null until this runs.
        InitializeComponent();
    }
}
