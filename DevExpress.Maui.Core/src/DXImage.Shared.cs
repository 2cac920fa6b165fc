/*
 * Defines an Image subclass with a bindable TintColor that defaults to DXColor.Default and binds
 * one-way. Its static constructor asks DevExpressHandlers to pair DXImage with DXImageHandler, so
 * that pairing is attempted once, before the type is first used.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Image = Microsoft.Maui.Controls.Image;

namespace DevExpress.Maui.Core {
    public class DXImage : Image {
        public static readonly BindableProperty TintColorProperty
            = BindingUtils.Instance.CreateBindableProperty<DXImage, Microsoft.Maui.Graphics.Color>(nameof(TintColor), DXColor.Default, BindingMode.OneWay);

        static DXImage() {
            DevExpressHandlers.TryAddHandler<DXImage, DXImageHandler>();
        }
        public Microsoft.Maui.Graphics.Color TintColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }
    }
}
