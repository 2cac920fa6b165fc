/*
 * Plain property bags that carry one calendar cell's rendering values: background and text colors,
 * font, padding and text. The selectable variant adds an ellipse background color.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    class CellViewInfo {
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public FontAttributes FontAttributes { get; set; }
        internal Thickness Padding { get; set; }
        internal string DisplayText { get; set; }

        internal CellViewInfo() {
        }
    }
    class SelectableCellViewInfo : CellViewInfo {
        /// <summary>
        /// Applies only to the selectable variant, alongside the inherited background color.
        /// </summary>
        public Color EllipseBackgroundColor { get; set; }
    }
}
