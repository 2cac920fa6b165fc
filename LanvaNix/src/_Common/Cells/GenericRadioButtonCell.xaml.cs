/*
 * A content view whose content comes from its paired XAML markup.
 */
#nullable disable
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Cells;

public partial class GenericRadioButtonCell : ContentView
{
    public GenericRadioButtonCell()
    {
        // Loads the XAML-defined elements; without this call the view stays empty.
        InitializeComponent();
    }
}
