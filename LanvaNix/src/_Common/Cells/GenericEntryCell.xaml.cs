/*
 * Code-behind for a content view whose layout is defined in XAML.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix._Common.Cells;

public partial class GenericEntryCell : ContentView
{
    public GenericEntryCell()
    {
        // Builds the child elements declared in the paired XAML markup.
        InitializeComponent();
    }
}
