/*
 * Code-behind for a bottom sheet whose content is defined in XAML.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Team.BottomSheets
{
    public partial class SportsBottomSheet : BaseDXBottomSheet
    {
        public SportsBottomSheet()
        {
            // Builds the elements declared in the matching XAML markup.
            InitializeComponent();
        }
    }
}
