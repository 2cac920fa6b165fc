/*
 * Bottom sheet code-behind whose constructor builds its XAML-declared content through
 * InitializeComponent.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class SubvenuesBottomSheet : BaseDXBottomSheet
{
    public SubvenuesBottomSheet()
    {
        InitializeComponent();
    }
}
