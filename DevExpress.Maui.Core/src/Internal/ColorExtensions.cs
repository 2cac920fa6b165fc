/*
 * Extension methods read a Color's channels as doubles and derive HSL-style values from them.
 * GetHue, GetBrightness and GetSaturation each take the maximum and minimum of red, green and
 * blue. Hue is returned in degrees from 0 to under 360, while brightness and saturation come from
 * the same max and min. ToArgb delegates to DXColor.ToArgb and casts the result to int.
 */
using System;
using System.Linq;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    public static class ColorExtensions {
        public static int ToArgb(this Color color) {
            return (int)DXColor.ToArgb(color);
        }
        public static float GetHue(this Color color) {
            // For grays the hue is 0, which also avoids dividing by a zero delta below.
            if(color.GetRed() == color.GetGreen() && color.GetGreen() == color.GetBlue()) {
                return 0;
            }
            double r = color.GetRed();
            double g = color.GetGreen();
            double b = color.GetBlue();
            double max = Math.Max(r, Math.Max(g, b));
            double min = Math.Min(r, Math.Min(g, b));
            double delta = max - min;
            double hue = 0;
            // For example, r=1, g=0.5, b=0 gives max 1, min 0 and delta 1, so hue = 0.5, which
            // becomes 30 after the multiply by 60.
            if(r == max) {
                hue = (g - b) / delta;
            } else if(g == max) {
                hue = 2 + (b - r) / delta;
            } else if(b == max) {
                hue = 4 + (r - g) / delta;
            }
            hue *= 60;
            // A red maximum with b greater than g gives a negative hue: r=1, g=0, b=0.5 gives -30,
            // which becomes 330.
            if(hue < 0) {
                hue += 360;
            }
            return (float)hue;
        }
        public static float GetBrightness(this Color color) {
            double r = color.GetRed();
            double g = color.GetGreen();
            double b = color.GetBlue();
            double max = Math.Max(r, Math.Max(g, b));
            double min = Math.Min(r, Math.Min(g, b));
            // This is HSL lightness; for r=1, g=0.5, b=0 it is (1+0)/2 = 0.5.
            return (float)((max + min) / 2);
        }
        public static float GetSaturation(this Color color) {
            double r = color.GetRed();
            double g = color.GetGreen();
            double b = color.GetBlue();
            double max = Math.Max(r, Math.Max(g, b));
            double min = Math.Min(r, Math.Min(g, b));
            // Equal max and min also cover black, where max+min is 0 and the division below would
            // be by zero.
            if(max == min) {
                return 0;
            }
            // The denominator depends on lightness. For r=0.8, g=0.6, b=0.6, lightness is 0.7, so
            // saturation = 0.2/(2-1.4) ≈ 0.333.
            if((max + min) / 2d <= 0.5) {
                return (float)((max - min) / (max + min));
            } else {
                return (float)((max - min) / (2 - max - min));
            }
        }
        public static Color GetValue(this Color color) {
            return color;
        }
        public static double GetRed(this Color color) {
            return color.Red;
        }
        public static double GetGreen(this Color color) {
            return color.Green;
        }
        public static double GetBlue(this Color color) {
            return color.Blue;
        }
        public static double GetAlpha(this Color color) {
            return color.Alpha;
        }
    }
}
