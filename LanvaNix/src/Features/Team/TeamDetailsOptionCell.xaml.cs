/*
 * Code-behind for a MAUI ContentView whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Team;

public partial class TeamDetailsOptionCell : ContentView
{
    public TeamDetailsOptionCell()
    {
        // Builds the XAML-defined children before the view is used.
        InitializeComponent();
    }
}
