/*
 * MAUI content view whose constructor only loads its XAML-declared layout.
 */
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;

namespace LanvaNix.Features.Roster.cells;

public partial class PermissionCell : ContentView
{
	public PermissionCell()
	{
		// Creates the child controls declared in the paired XAML markup.
		InitializeComponent();
		
	}
}
