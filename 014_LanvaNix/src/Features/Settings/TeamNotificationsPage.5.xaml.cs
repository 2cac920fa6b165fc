using LanvaNix._Common;
using LanvaNix.Features.Settings;

using Microsoft.Maui.Controls.Xaml;
namespace LanvaNix.Features.Settings;

using CommonService = LanvaNix.Resources.Services.Abstract.ICommonService;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
	/// <summary>
	/// The view model type comes from the MauiContentPage type argument; this only builds the XAML.
	/// </summary>
	public TeamNotificationsPage()
	{
		InitializeComponent();
	}
}
