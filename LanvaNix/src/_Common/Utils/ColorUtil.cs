/*
 * Looks up a key in the application's resource dictionary and returns the value only if it is a
 * Color; a missing key or a value of another type gives null.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace LanvaNix._Common.Utils
{
    public static class ColorUtil
    {
        public static Color? GetColorFromResource(string resourceKey)
        {
            var currentApp = Application.Current;
            if (currentApp.Resources.TryGetValue(resourceKey, out var color))
            {
                return color as Color;
            }
            
            return null;
        }
    }
}
