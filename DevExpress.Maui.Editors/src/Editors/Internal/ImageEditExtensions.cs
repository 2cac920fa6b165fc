/*
 * Converts editor values into native iOS and MAUI forms: the crop shape enum becomes the native
 * frame type, and a CoreGraphics rectangle becomes a MAUI Rect with the same position and size.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.Editors;

namespace DevExpress.Maui.Editors.Internal {
    public static class ImageEditExtensions {
        public static DXFrameType ToDXFrameType(this CropAreaShape frameType) {
            switch(frameType) {
                case CropAreaShape.Ellipse:
                    return DXFrameType.Ellipse;
                case CropAreaShape.Rectangle:
                    return DXFrameType.Rectangle;
                // Any shape other than Ellipse or Rectangle throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }

        public static Microsoft.Maui.Graphics.Rect ToMauiRect(this CGRect rect) {
            return new Microsoft.Maui.Graphics.Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }
}
