/*
 * Builds the cell's vertical stack layout from its XAML markup when constructed.
 */
namespace LanvaNix.Features.Roster.cells;

public partial class RosterPendingMemberCell : Microsoft.Maui.Controls.VerticalStackLayout
{
	public RosterPendingMemberCell()
	{
		InitializeComponent();
	}
}
