/*
 * Code-behind for a bottom sheet whose content comes entirely from its XAML layout.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class GameStatusBottomSheet : BaseDXBottomSheet
{
    public GameStatusBottomSheet()
    {
        InitializeComponent();
    }
}
