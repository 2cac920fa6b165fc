/*
 * Code-behind for a XAML content view that loads its declared controls when constructed.
 */
using LanvaNix.Features;

namespace LanvaNix.Features.Team;

public partial class TeamSearchCell : ContentView
{
	public TeamSearchCell()
	{
		InitializeComponent();
	}
}
