/*
 * Code-behind for a content page whose XAML is loaded by InitializeComponent.
 */
namespace LanvaNix._Lab;

public partial class BlazorMain : ContentPage
{
	public BlazorMain()
	{
		InitializeComponent();
	}
}
