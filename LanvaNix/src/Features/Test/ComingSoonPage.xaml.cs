/*
 * Code-behind for a placeholder page that only loads its XAML.
 */
namespace LanvaNix.Features.Test;

public partial class ComingSoonPage : ContentPage
{
	public ComingSoonPage()
	{
		InitializeComponent();
	}
}
