/*
 * Code-behind for a MAUI view whose content comes from its XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix._Common.Cells;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GenericPickerCell : ContentView
{
    public GenericPickerCell()
    {
        // Builds the XAML-declared controls.
        InitializeComponent();
    }
}
