/*
 * A MAUI content view whose content comes entirely from its paired XAML markup.
 */
using Microsoft.Maui.Controls;
using LanvaNix;
using LanvaNix.Features;

namespace LanvaNix.Features.Stats.Cells
{
	public partial class TeamStatHeaderCell : ContentView
	{
		public TeamStatHeaderCell()
		{
			// Loads that markup; without this call the view has no children.
			InitializeComponent();
		}
	}
}
