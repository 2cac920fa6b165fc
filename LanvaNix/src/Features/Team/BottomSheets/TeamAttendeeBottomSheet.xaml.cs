/*
 * Builds the sheet's view, whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Team.BottomSheets
{
    public partial class TeamAttendeeBottomSheet : BaseDXBottomSheet
    {
        public TeamAttendeeBottomSheet()
        {
            InitializeComponent();
        }
    }
}
