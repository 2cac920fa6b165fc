/*
 * MAUI view code-behind; its layout comes from compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix._Common.Cells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GenericColorPickerCell : ContentView
{
	public GenericColorPickerCell()
	{
		// Builds the controls declared in XAML.
		InitializeComponent();
	}
}
