/*
 * Code-behind for a second schedules bottom sheet, which likewise adds nothing beyond its XAML
 * layout.
 */
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.DependencyInjection;
using LanvaNix._Common.Components;
using LanvaNix.Features.Team;
using LanvaNix.Interfaces;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class DurationBottomSheet : BaseDXBottomSheet
{
    public DurationBottomSheet()
    {
        // Any setup added to this constructor must come after this call, so that XAML-defined
        // controls exist.
        InitializeComponent();
    }
}
