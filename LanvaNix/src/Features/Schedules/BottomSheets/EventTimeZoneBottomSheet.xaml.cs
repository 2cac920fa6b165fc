/*
 * Bottom sheet code-behind that adds no logic beyond BaseDXBottomSheet; its layout comes from the
 * paired XAML.
 */
using LanvaNix.Features.Schedules.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class EventTimeZoneBottomSheet : BaseDXBottomSheet
{
    public EventTimeZoneBottomSheet()
    {
        // This must run before any XAML-declared element is used, because those elements are
        // created here.
        InitializeComponent();
    }
}
