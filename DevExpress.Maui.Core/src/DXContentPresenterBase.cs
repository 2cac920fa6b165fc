/*
 * Supplies the appearance object that resolves the presenter's text color, font size, decorations
 * and font attributes, falling back to configurable defaults when the owner leaves a value unset.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
    public abstract partial class DXContentPresenterBase : DXBorder {
        /// <summary>
        /// This cast relies on CreateActualAppearance returning this nested Appearance type or a
        /// subclass of it.
        /// </summary>
        protected new Appearance ActualAppearance => (Appearance)base.ActualAppearance;
        protected override DXViewBaseCore.Appearance CreateActualAppearance() {
            return new Appearance(this);
        }
        protected class Appearance : Internal.DXViewBaseCore.Appearance {
            public Appearance(DXContentPresenterBase owner) : base(owner) {
                // DefaultTextColor is not set here, so it stays null until assigned.
                DefaultFontSize = DXContentConnector.DefaultFontSize;
                DefaultTextDecorations = Microsoft.Maui.TextDecorations.None;
                DefaultFontAttributes = Microsoft.Maui.Controls.FontAttributes.None;
            }
            protected new DXContentPresenterBase Owner => (DXContentPresenterBase)base.Owner;
            public Color DefaultTextColor { get; set; }
            public Microsoft.Maui.TextDecorations DefaultTextDecorations { get; set; }
            public double DefaultFontSize { get; set; }
            public Microsoft.Maui.Controls.FontAttributes DefaultFontAttributes { get; set; }
            public Color TextColor => Owner.TextColor ?? DefaultTextColor;
            /// <summary>
            /// A size equal to the property default counts as unset. An explicitly set size equal
            /// to DXContentConnector.DefaultFontSize is therefore also replaced by DefaultFontSize.
            /// </summary>
            public double FontSize => Owner.FontSize == DXContentConnector.DefaultFontSize ? DefaultFontSize : Owner.FontSize;
            public Microsoft.Maui.TextDecorations TextDecorations => Owner.TextDecorations ?? DefaultTextDecorations;
            public Microsoft.Maui.Controls.FontAttributes FontAttributes => Owner.FontAttributes ?? DefaultFontAttributes;
        }
    }
}
