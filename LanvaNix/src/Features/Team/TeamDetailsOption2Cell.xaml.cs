/*
 * A MAUI content view whose constructor only loads its XAML-defined layout.
 */
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Team;

public partial class TeamDetailsOption2Cell : ContentView
{
    /// <summary>
    /// InitializeComponent builds the child controls declared in the paired XAML.
    /// </summary>
    public TeamDetailsOption2Cell() =>
        InitializeComponent();
}
