/*
 * Sizes a XAML-defined popup view slightly larger than the device screen once its layout loads.
 */
namespace LanvaNix.Features.Team;

using LanvaNix.Extensions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FanPopUp : ContentView
{
    public FanPopUp()
    {
        InitializeComponent();
        
		// Each requested dimension exceeds the reported screen size by 20 units.
		HeightRequest = DeviceExtensions.GetDeviceScreenHeight() + 20;
        WidthRequest = DeviceExtensions.GetDeviceScreenWidth() + 20;
    }
}
