/*
 * Recolors a native iOS UISwitch from color strings resolved by ColorHelper. The two-color
 * overload finds the knob view in the switch's subview tree, at a depth that depends on the OS
 * version. While the switch is off it paints the knob with the off color; while on, it sets
 * OnTintColor to the on color and paints the knob to match, always with alpha 1.
 */
using MAUI_With_UI.SolviTroSDK.Helpers;
using Microsoft.Maui.Handlers;
using UIKit;

namespace LORRELIX.SolviTroSDK.Helpers;

public class SwitchColorHelper
{
    public static void ModifySwitchColors(ISwitchHandler handler, string color)
    {
        ColorHelper.GetColorFromString(color);
    }

    public static void ModifySwitchColors(ISwitchHandler handler, string onColor, string offColor)
    {
        var sonColor = ColorHelper.GetColorFromString(onColor);
        var soffColor = ColorHelper.GetColorFromString(offColor);
        
        // Handlers whose platform view isn't a UISwitch, or whose knob view resolves to null, are
        // left unchanged.
        if (handler?.PlatformView is UISwitch switchView)
        {
            // Get the appropriate inner knob view based on the iOS version
            var innerKnobView = OperatingSystem.IsIOSVersionAtLeast(13)
                ? switchView.Subviews?[0]?.Subviews?[0]  // iOS 13+
                : switchView.Subviews?[0]?.Subviews?[0]?.Subviews?[0]; // iOS 12 and below

            if (innerKnobView is null)
                return;

            // Handle the switch state and modify colors accordingly
            if (!switchView.On)
            {
                // Only the knob is recolored when off; OnTintColor keeps its previous value.
                innerKnobView.BackgroundColor = UIColor.FromRGBA(soffColor.Red, soffColor.Green, soffColor.Blue, 1);
                return;
            }
            switchView.OnTintColor = UIColor.FromRGBA(sonColor.Red, sonColor.Green, sonColor.Blue, 1);
            innerKnobView.BackgroundColor = switchView.OnTintColor;
        }
    }
}
