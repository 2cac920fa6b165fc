/*
 * Code-behind that only loads its XAML layout, which XamlCompilation compiles at build time.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LanvaNix.Features.Team.BottomSheets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AgeGroupsBottomSheet : _Common.Components.BaseDXBottomSheet
	{
		public AgeGroupsBottomSheet ()
		{
			// Elements named in the XAML stay null until this call.
			InitializeComponent ();
		}
	}
}
