/*
 * Code-behind that only loads this view's XAML-declared layout.
 */
using LanvaNix.Features;

namespace LanvaNix.Features.Stats.Cells;

public partial class PlayerStatsHeaderCell : ContentView
{
    public PlayerStatsHeaderCell()
    {
        // Without this call the markup's elements are never created.
        this.InitializeComponent();
    }
}
