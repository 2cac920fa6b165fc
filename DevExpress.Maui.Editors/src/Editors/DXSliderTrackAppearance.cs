/*
 * Exposes the track appearance settings as typed properties, each a thin wrapper over one of the
 * bindable properties registered in the static constructor of this partial class. Values are kept
 * through GetValue and SetValue rather than in fields, so bindings, styles and direct assignments
 * all share one store.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
    public partial class DXSliderTrackAppearance : DXElementBase {

        /// <summary>
        /// The cast unboxes the stored double, and the registered default means a read before any
        /// assignment returns 16, not 0.
        /// </summary>
        public double Thickness {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public double CapLength {
            get { return (double)GetValue(CapLengthProperty); }
            set { SetValue(CapLengthProperty, value); }
        }
        /// <summary>
        /// Returns null until a color is set, because the registered default is null, so callers
        /// must handle a missing color.
        /// </summary>
        public Color ActiveBackgroundColor {
            get { return (Color)GetValue(ActiveBackgroundColorProperty); }
            set { SetValue(ActiveBackgroundColorProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color DisabledActiveBackgroundColor {
            get { return (Color)GetValue(DisabledActiveBackgroundColorProperty); }
            set { SetValue(DisabledActiveBackgroundColorProperty, value); }
        }
        public Color DisabledBackgroundColor {
            get { return (Color)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }
    }
}
