/*
 * Code-behind for a MAUI content view; InitializeComponent builds its XAML-declared layout.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Roster.cells;

public partial class TeamManagerToggleCell : ContentView
{
    public TeamManagerToggleCell()
    {
        InitializeComponent();
    }
}
