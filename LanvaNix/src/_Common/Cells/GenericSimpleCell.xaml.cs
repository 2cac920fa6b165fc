/*
 * Code-behind for a MAUI ContentView whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Cells;

public partial class GenericSimpleCell : ContentView
{
	public GenericSimpleCell()
	{
		// Loads the XAML layout; named elements stay null until it runs.
		InitializeComponent();
	}
}
