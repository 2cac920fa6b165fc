// Stand-in for Microsoft.Maui.Platform.CoreGraphicsExtensions (MAUI iOS): CoreGraphics values to and from MAUI graphics values.
using CoreGraphics;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Platform;

public static class CoreGraphicsExtensions
{
    public static Point ToPoint(this CGPoint point) => new(point.X, point.Y);

    public static Size ToSize(this CGSize size) => new(size.Width, size.Height);

    public static Rect ToRectangle(this CGRect rect) => new(rect.X, rect.Y, rect.Width, rect.Height);

    public static CGPoint ToCGPoint(this Point point) => new((nfloat)point.X, (nfloat)point.Y);

    public static CGSize ToCGSize(this Size size) => new((nfloat)size.Width, (nfloat)size.Height);

    public static CGRect ToCGRect(this Rect rect) => new(rect.X, rect.Y, rect.Width, rect.Height);
}
