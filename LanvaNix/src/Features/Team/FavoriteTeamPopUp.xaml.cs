/*
 * Sizes a MAUI ContentView popup to the device screen plus 20 units in each dimension.
 */
using Microsoft.Maui.Controls;
using LanvaNix.Extensions;

namespace LanvaNix.Features.Team;

public partial class FavoriteTeamPopUp : ContentView
{
	public FavoriteTeamPopUp()
	{
		InitializeComponent();

        // Each request overshoots the screen by 20, so an 800-high screen gives 820.
        this.HeightRequest = DeviceExtensions.GetDeviceScreenHeight() + 20;
        this.WidthRequest = DeviceExtensions.GetDeviceScreenWidth() + 20;
    }
}
