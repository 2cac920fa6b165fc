// Stand-in for Microsoft.Maui.Platform.PaintExtensions (MAUI iOS): a MAUI paint as a Core Animation layer.
using CoreAnimation;
using CoreGraphics;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Platform;

public static class PaintExtensions
{
    /// <summary>
    /// A layer filled with the paint: a solid paint's colour, or a gradient's first stop colour
    /// (gradient layers are not drawn here). Null for no paint.
    /// </summary>
    public static CALayer ToCALayer(this Paint paint, CGRect frame = default)
    {
        if (paint is null)
            return null;
        Color color = paint switch
        {
            SolidPaint solid => solid.Color,
            GradientPaint gradient when gradient.GradientStops?.Length > 0 => gradient.GradientStops[0].Color,
            _ => paint.BackgroundColor
        };
        return new CALayer { Frame = frame, BackgroundColor = color?.ToCGColor() };
    }
}
