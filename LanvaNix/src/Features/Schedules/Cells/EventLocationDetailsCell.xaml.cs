/*
 * A MAUI view whose content comes only from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Schedules.Cells
{
    public partial class EventLocationDetailsCell : ContentView
    {
		#region - Constructors -
		public EventLocationDetailsCell()
        {
            // Builds the XAML-declared children; without it the view stays empty.
            InitializeComponent();
        }
        #endregion
    }
}
