/*
 * Reports whether the main display is narrower than a fixed width and converts a dots-per-inch
 * value into a density scale relative to 160 dpi.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace LanvaNix._Common.Utils
{
    public static class AccessibilityUtils
    {
        public static async Task<bool> IsSmallDeviceAsync()
        {
            // Setup initial width thresholds to determine adaptive layout
            const int minimumWidth = 1100;
            
            // The display info is read on the main thread, and its width is in pixels, so a
            // display 1080 pixels wide counts as small.
            var deviceWidth = await MainThread.InvokeOnMainThreadAsync(() => DeviceDisplay.MainDisplayInfo.Width);
            
            return deviceWidth < minimumWidth;
        }

        public static double ConvertDpiToDensity(double dpi)
        {
            const double baseDpi = 160;
            // For example, 320 dpi gives a density of 2.0.
            return dpi / baseDpi;
        }
    }
}
