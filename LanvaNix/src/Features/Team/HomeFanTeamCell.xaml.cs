/*
 * Code-behind for a ContentView whose constructor only builds its XAML-declared layout.
 */
using LanvaNix.Features.ViewModels;

namespace LanvaNix.Features.Team;

public partial class HomeFanTeamCell : ContentView
{
    public HomeFanTeamCell()
    {
        InitializeComponent();
    }
}
