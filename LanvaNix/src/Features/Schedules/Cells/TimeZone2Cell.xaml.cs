/*
 * Code-behind for a MAUI view whose XAML is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Schedules.Cells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeZone2Cell : ContentView
{
	public TimeZone2Cell()
	{
		// Builds the XAML-declared content; named elements are null until this runs.
		InitializeComponent();
	}
}
