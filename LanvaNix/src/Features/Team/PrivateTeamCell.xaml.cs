/*
 * Code-behind for a reusable content view whose layout comes from XAML.
 */
namespace LanvaNix.Features.Team;

public partial class PrivateTeamCell : ContentView
{
    public PrivateTeamCell()
	{
		// Builds the XAML-defined elements, which must exist before anything touches them.
		InitializeComponent();
	}
}
