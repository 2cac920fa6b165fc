/*
 * A bottom sheet deriving from BaseDXBottomSheet whose constructor only loads its paired XAML
 * layout through InitializeComponent.
 */
using DevExpress.Maui.Controls;
using LanvaNix._Common.Components;
using LanvaNix.Features.Account.BottomSheets;
using LanvaNix.Services;

namespace LanvaNix.Features.Account.BottomSheets;

public partial class GenderSelectionBottomSheet : BaseDXBottomSheet
{
    public GenderSelectionBottomSheet()
    {
        InitializeComponent();
    }
}
