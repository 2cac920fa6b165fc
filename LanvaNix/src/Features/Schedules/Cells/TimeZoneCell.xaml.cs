/*
 * Code-behind for a ContentView cell whose constructor only loads its XAML-defined layout.
 */
namespace LanvaNix.Features.Schedules.Cells;

public partial class TimeZoneCell : ContentView
{
	public TimeZoneCell()
	{
		InitializeComponent();
	}
}
