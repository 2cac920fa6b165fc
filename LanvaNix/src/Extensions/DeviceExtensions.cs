/*
 * Gives the main display's height and width in device-independent units, or 0 when no display is
 * available.
 */
namespace LanvaNix.Extensions;

public class DeviceExtensions
{
	public static double GetDeviceScreenHeight()
	{
		if (DeviceDisplay.Current is null)
			return 0;
		DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
		// For example, 2400 pixels at density 3 gives 800.
		return mainDisplayInfo.Height / mainDisplayInfo.Density;
	}

	public static double GetDeviceScreenWidth()
	{
		if (DeviceDisplay.Current is null)
			return 0;
		DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
		return mainDisplayInfo.Width / mainDisplayInfo.Density;
	}
}
