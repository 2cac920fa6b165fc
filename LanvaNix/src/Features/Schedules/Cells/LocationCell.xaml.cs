/*
 * A Frame-derived cell whose constructor builds the layout declared in its XAML.
 */
using LanvaNix.Features.Schedules.ManageEvents;

namespace LanvaNix.Features.Schedules.Cells;

public partial class LocationCell : Frame
{
    public LocationCell()
    {
        InitializeComponent();
    }
}
