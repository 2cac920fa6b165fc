/*
 * Lays out the tooltip's text label inside a strip that runs along the slider axis. The label is
 * centred on the thumb but clamped so it stays inside the strip. Value and DisplayFormat re-render
 * the label text. Orientation and Indent set the strip's padding across the axis. Measuring claims
 * unlimited length along the axis and only the label's size across it.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
    class DXSliderTooltipContainer : DXControlBase {
        StackOrientation orientation;
        DXSliderThumb thumb;
        DXContentPresenter textLabel;
        /// <summary>
        /// The last value given, kept so a DisplayFormat change can re-render it.
        /// </summary>
        double val;
        string displayFormat;
        double indent;
        public DXSliderTooltipContainer(DXSliderThumb thumb) {
            this.thumb = thumb;
            Padding = 0;
            BackgroundColor = Colors.Transparent;
            textLabel = new DXContentPresenter();
            textLabel.BorderThickness = 0;
            textLabel.Margin = 0;
            textLabel.Padding = 0;
            textLabel.HorizontalContentAlignment = LayoutAlignment.Center;
            textLabel.VerticalContentAlignment = LayoutAlignment.Center;
            // The label is the container's only visual child.
            VisualChildrenCore.Add(textLabel);
        }
        protected internal DXContentPresenter TextLabel { get { return textLabel; } }
        protected internal StackOrientation Orientation {
            get { return orientation; }
            set {
                if (orientation != value) {
                    orientation = value;
                    UpdatePadding();
                }
            }
        }
        protected internal double Value {
            get { return val; }
            set {
                if (val != value) {
                    val = value;
                    // The text comes from double.ToString with the current culture. A null or
                    // empty format gives the general numeric format.
                    textLabel.Content = (this.val.ToString(displayFormat));
                }
            }
        }
        protected internal string DisplayFormat {
            get { return displayFormat; }
            set {
                if (displayFormat != value) {
                    displayFormat = value;
                    // Re-renders the stored value so a format change shows at once, even when the
                    // value itself has not changed.
                    textLabel.Content = (this.val.ToString(displayFormat));
                }
            }
        }
        protected internal double Indent {
            get { return indent; }
            set {
                if (indent != value) {
                    indent = value;
                    UpdatePadding();
                }
            }
        }
        /// <summary>
        /// Returns the label's size across the axis and double.MaxValue along it, so the strip
        /// takes all the length offered. For example, a 40x20 label in horizontal mode gives
        /// (MaxValue, 20).
        /// </summary>
        protected override Size MeasureCore(Size s) {
            var desiredSize = MeasureChild(textLabel, s);
            double width = desiredSize.Width;
            double height = desiredSize.Height;
            if (orientation == StackOrientation.Horizontal)
                width = double.MaxValue;
            else
                height = double.MaxValue;
            return new Size(width, height);
        }
        protected override void ArrangeCore(Rect bounds) {
            Point childTopLeft;
            Size childDesiredSize = GetDesiredSize(textLabel, true);
            if (orientation == StackOrientation.Horizontal) {
                // Centres the label on the thumb, then keeps its right edge inside the strip.
                // Example: a thumb at X 100 that is 20 wide, with a 40-wide label, gives 100 + 10
                // - 20 = 90. In a 300-wide strip, min(90, 260) keeps 90. A thumb at X 290 gives
                // 280, which is clamped to 260.
                double actrualX = thumb.X + thumb.Width / 2d - childDesiredSize.Width / 2d;
                actrualX = Math.Min(actrualX, Width - childDesiredSize.Width);
                // When the label is wider than the strip, the upper bound goes negative;
                // this keeps the left edge at 0.
                actrualX = Math.Max(actrualX, 0d);
                // Across the axis the label keeps the top of the bounds.
                childTopLeft = new Point(actrualX, bounds.Y);
            } else {
                // The vertical case applies the same centring and clamping along Y.
                double actrualY = thumb.Y + thumb.Height / 2d - childDesiredSize.Height / 2d;
                actrualY = Math.Min(actrualY, Height - childDesiredSize.Height);
                actrualY = Math.Max(actrualY, 0d);
                childTopLeft = new Point(bounds.X, actrualY);
            }
            ArrangeChild(textLabel, new Rect(childTopLeft, childDesiredSize));
        }
        /// <summary>
        /// Thickness(a, b) sets a for left and right and b for top and bottom. Horizontal mode
        /// therefore pads the top and bottom by indent, and vertical mode pads the left and right.
        /// </summary>
        void UpdatePadding() {
            if (orientation == StackOrientation.Horizontal)
                Padding = new Thickness(0, indent);
            else
                Padding = new Thickness(indent, 0);
        }
    }
}
