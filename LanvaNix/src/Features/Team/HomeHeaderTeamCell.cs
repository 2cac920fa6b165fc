/*
 * Hosts the team home header view and builds its XAML-defined layout when constructed.
 */
using LanvaNix.Features.ViewModels;

namespace LanvaNix.Features.Team;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HomeHeaderTeamCell : ContentView
{
	public HomeHeaderTeamCell()
	{
		InitializeComponent();
	}
}
