/*
 * Code-behind for a Grid-derived control whose layout comes from its compiled XAML; the
 * constructor only loads it.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix._Common.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SeparatorComponent : Grid
    {
		public SeparatorComponent()
		{
            InitializeComponent();
        }
	}
}
