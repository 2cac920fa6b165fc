/*
 * Code-behind for a content view whose layout comes from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features.Schedules.Cells;

public partial class GamePlayCell : ContentView
{
    public GamePlayCell()
    {
        this.InitializeComponent();
    }
}
