#if !APPTIVATE
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Team;

public partial class HomeTeamCell : ContentView
{
    public HomeTeamCell()
    {
        InitializeComponent();
    }
}
#endif
