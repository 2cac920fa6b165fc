using LanvaNix._Common;
using LanvaNix.Features.Settings;

using Microsoft.Maui.Controls.Xaml;
namespace LanvaNix.Features.Settings;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
#if false // repeat of the constructor in TeamNotificationsPage.xaml.cs (the one the container calls)
	/// <summary>
	/// The view model type comes from the MauiContentPage type argument; this only builds the XAML.
	/// </summary>
	public TeamNotificationsPage()
	{
		InitializeComponent();
	}
#endif
}
