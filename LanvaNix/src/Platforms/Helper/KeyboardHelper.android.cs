/*
 * Static keyboard helpers: one dismisses the keyboard by ending editing in the app window, and the
 * other estimates keyboard height in device-independent units.
 */
using Microsoft.Maui.Devices;
using System.Diagnostics.CodeAnalysis;
using UIKit;

namespace LanvaNix.Platforms.Helper;

[SuppressMessage("Interoperability", "CA1422:Validate platform compatibility", Justification = "<Pending>")]
public static class KeyboardHelper
{
    public static void HideKeyboard()
    {
        UIApplication.SharedApplication.Delegate.GetWindow().EndEditing(true);
    }

    public static int GetKeyboardHeight() {
        // Example: a 2000 px high display at density 2 gives 1000 × 0.42 = 420.
        var height = (int)(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.42);

        return height;
    }
}
