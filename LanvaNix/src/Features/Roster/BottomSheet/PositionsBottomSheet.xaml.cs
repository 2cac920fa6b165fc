/*
 * Code-behind whose constructor only builds the layout declared in the paired XAML.
 */
namespace LanvaNix.Features.Roster.BottomSheet;

public partial class PositionsBottomSheet : _Common.Components.BaseDXBottomSheet
{
	public PositionsBottomSheet()
	{
		InitializeComponent();
	}
}
