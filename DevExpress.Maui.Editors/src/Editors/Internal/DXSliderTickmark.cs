/*
 * A slider tickmark border with a fixed value, layered below the thumb and above the tracks.
 */
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
    class DXSliderTickmark : DXBorder {
        public DXSliderTickmark(double value) {
            ZIndex = int.MaxValue - 2;
            Value = value;
        }
        public double Value { get; }
    }
}
