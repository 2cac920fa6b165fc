/*
 * Code-behind for a bottom sheet that builds its layout from its XAML.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Roster.BottomSheet;

public partial class RosterGenderSelectionBottomSheet : BaseDXBottomSheet
{
    public RosterGenderSelectionBottomSheet()
    {
        InitializeComponent();
    }
}
