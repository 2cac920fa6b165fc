/*
 * Code-behind for a location header cell; its constructor only loads the XAML layout.
 */
using LanvaNix.Features.Schedules.ManageEvents;

namespace LanvaNix.Features.Schedules.Cells
{
    public partial class LocationHeaderCell
    {
        public LocationHeaderCell()
        {
            InitializeComponent();
        }
    }
}
