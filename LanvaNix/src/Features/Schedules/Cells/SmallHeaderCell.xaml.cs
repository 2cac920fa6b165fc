/*
 * Code-behind for a Grid cell that only loads its XAML layout.
 */
namespace LanvaNix.Features.Schedules.Cells;

public partial class SmallHeaderCell : Grid
{
	public SmallHeaderCell()
	{
		InitializeComponent();
	}
}
