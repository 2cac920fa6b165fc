/*
 * Resource dictionary filled from its build-time-compiled XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class StylesResources : ResourceDictionary
{
	public StylesResources()
	{
		// Loads the XAML-declared resources into this dictionary.
		InitializeComponent();
	}

}
