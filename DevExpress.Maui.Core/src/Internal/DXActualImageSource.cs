/*
 * Holds two image sources, OriginalSource and Source, together in one immutable record struct with
 * value equality.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Core.Internal {
    public readonly record struct DXActualImageSource(ImageSource OriginalSource, ImageSource Source);
}
