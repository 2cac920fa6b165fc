/*
 * Describes how exported grid content is styled. Every property is optional, and Apply layers one
 * appearance over another by copying only the properties that are set. The default appearances are
 * built once as static instances, each derived from a common base with a small change.
 * CellPrintData bundles cell content with its appearance and a Maui context.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;

namespace DevExpress.Maui.DataGrid {
    public class ExportBrickAppearance {
        public Color Background { get; set; }
        public Color Foreground { get; set; }
        public Thickness? Padding { get; set; }
        public double? BorderThickness { get; set; }
        public Color BorderColor { get; set; }
        public string FontFamily { get; set; }
        public double? FontSize { get; set; }
        public FontStyle? FontStyle { get; set; }
        public TextAlignment? HorizontalTextAlignment { get; set; }
        public TextAlignment? VerticalTextAlignment { get; set; }
        /// <summary>
        /// A null argument returns this same instance, not a copy. Otherwise only the set
        /// properties of the argument overwrite a clone, so the receiver is never changed. For
        /// example, Cell.Apply(new ExportBrickAppearance { FontSize = 14 }) gives Arial at size 14
        /// with every other value from Cell.
        /// </summary>
        internal ExportBrickAppearance Apply(ExportBrickAppearance appearance) {
            if(appearance == null) return this;
            ExportBrickAppearance result = this.Clone();
            if(appearance.Background != null) result.Background = appearance.Background;
            if(appearance.Foreground != null) result.Foreground = appearance.Foreground;
            if(appearance.Padding.HasValue) result.Padding = appearance.Padding;
            if(appearance.BorderThickness.HasValue) result.BorderThickness = appearance.BorderThickness;
            if(appearance.BorderColor != null) result.BorderColor = appearance.BorderColor;
            if(appearance.FontFamily != null) result.FontFamily = appearance.FontFamily;
            if(appearance.FontSize.HasValue) result.FontSize = appearance.FontSize;
            if(appearance.FontStyle.HasValue) result.FontStyle = appearance.FontStyle;
            if(appearance.HorizontalTextAlignment.HasValue) result.HorizontalTextAlignment = appearance.HorizontalTextAlignment;
            if(appearance.VerticalTextAlignment.HasValue) result.VerticalTextAlignment = appearance.VerticalTextAlignment;
            return result;
        }
        /// <summary>
        /// Builds a new instance with every property assigned from this one, so setting properties
        /// on the result leaves the source unchanged.
        /// </summary>
        internal ExportBrickAppearance Clone() {
            return new ExportBrickAppearance() {
                Background = Background,
                Foreground = Foreground,
                Padding = Padding,
                BorderThickness = BorderThickness,
                BorderColor = BorderColor,
                FontFamily = FontFamily,
                FontSize = FontSize,
                FontStyle = FontStyle,
                HorizontalTextAlignment = HorizontalTextAlignment,
                VerticalTextAlignment = VerticalTextAlignment
            };
        }
    }

    public static class ExportBrickDefaultAppearances {
        /// <summary>
        /// Each property returns one shared instance created at type initialization. Changing a
        /// property on it affects every later use, while Apply leaves it intact.
        /// </summary>
        public static ExportBrickAppearance ColumnHeader { get; } = CreateColumnHeaderAppearance();
        public static ExportBrickAppearance GroupRow { get; } = CreateGroupRowAppearance();
        public static ExportBrickAppearance GroupSummary { get; } = CreateGroupSummaryAppearance();
        public static ExportBrickAppearance TotalSummary { get; } = CreateTotalSummaryAppearance();
        public static ExportBrickAppearance Cell { get; } = CreateCellAppearance();

        static ExportBrickAppearance CreateColumnHeaderAppearance() {
            ExportBrickAppearance appearance = CreateDefaultAppearance();
            appearance.Background = Color.FromArgb("#EAEAEA");
            return appearance;
        }
        static ExportBrickAppearance CreateCellAppearance() {
            var appearance = CreateDefaultAppearance();
            return appearance;
        }
        static ExportBrickAppearance CreateTotalSummaryAppearance() {
            // Total summaries keep the header background and drop the border. Group rows and group
            // summaries build on this and change only the horizontal alignment.
            ExportBrickAppearance appearance = CreateColumnHeaderAppearance();
            appearance.BorderThickness = 0;
            return appearance;
        }
        static ExportBrickAppearance CreateGroupRowAppearance() {
            ExportBrickAppearance appearance = CreateTotalSummaryAppearance();
            appearance.HorizontalTextAlignment = TextAlignment.Start;
            return appearance;
        }
        static ExportBrickAppearance CreateGroupSummaryAppearance() {
            ExportBrickAppearance appearance = CreateTotalSummaryAppearance();
            appearance.HorizontalTextAlignment = TextAlignment.End;
            return appearance;
        }
        /// <summary>
        /// The common base: a font, black on white, a thin border, fixed padding and centered text.
        /// All five defaults start from it.
        /// </summary>
        static ExportBrickAppearance CreateDefaultAppearance() {
            return new ExportBrickAppearance() {
                FontFamily = "Arial",
                FontSize = 11,
                FontStyle = FontStyle.Regular,
                Background = Colors.White,
                Foreground = Colors.Black,
                BorderThickness = 1,
                BorderColor = Color.FromArgb("#C6C6C6"),
                Padding = new Thickness(10, 6, 10, 6),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
        }
    }

    internal record struct CellPrintData(object Content, ExportBrickAppearance Appearance, IMauiContext Context);
}
