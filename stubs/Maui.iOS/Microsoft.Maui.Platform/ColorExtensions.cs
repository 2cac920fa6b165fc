// Stand-in for Microsoft.Maui.Platform.ColorExtensions (MAUI iOS): MAUI colors to and from UIKit colors.
using CoreGraphics;
using UIKit;
using Color = Microsoft.Maui.Graphics.Color;

namespace Microsoft.Maui.Platform;

public static class ColorExtensions
{
    public static UIColor ToPlatform(this Color color) =>
        color is null ? null : new UIColor((nfloat)color.Red, (nfloat)color.Green, (nfloat)color.Blue, (nfloat)color.Alpha);

    public static UIColor ToPlatform(this Color color, Color defaultColor) => (color ?? defaultColor).ToPlatform();

    public static UIColor ToPlatform(this Color color, UIColor defaultColor) => color is null ? defaultColor : color.ToPlatform();

    public static UIColor ToUIColor(this Color color) => color.ToPlatform();

    public static CGColor ToCGColor(this Color color) => color.ToPlatform()?.CGColor;

    public static Color ToColor(this UIColor color)
    {
        if (color is null)
            return null;
        color.GetRGBA(out var red, out var green, out var blue, out var alpha);
        return new Color((float)red, (float)green, (float)blue, (float)alpha);
    }
}
