/*
 * Code-behind for a MAUI view whose content is defined in XAML.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Stats.Cells;

public partial class TeamStatCell : ContentView
{
    public TeamStatCell()
    {
        // Loads the XAML-declared child controls into this view.
        InitializeComponent();
    }
}
