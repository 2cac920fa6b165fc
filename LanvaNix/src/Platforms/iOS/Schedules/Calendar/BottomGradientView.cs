/*
 * Paints a top-to-bottom gradient from StartColor to EndColor by adding a CAGradientLayer sized to
 * the rect being drawn.
 */
using CoreAnimation;
using CoreGraphics;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar
{
    public class BottomGradientView : UIView
    {
        private CAGradientLayer gradientLayer;

        public UIColor StartColor { get; set; } = UIColor.White;
        public UIColor EndColor { get; set; } = UIColor.Black;

        public BottomGradientView() { }

        public override void Draw(CGRect rect)
        {
            base.Draw(rect);

            // remove the old gradient, as Draw can be called multiple times on rotation / size change
            gradientLayer?.RemoveFromSuperLayer();

            // The gradient runs vertically between the top and bottom midpoints in unit
            // coordinates. Colors are read only here, so a color change shows only after the next
            // Draw.
            gradientLayer = new CAGradientLayer
            {
                StartPoint = new CGPoint(0.5, 0.0),
                EndPoint = new CGPoint(0.5, 1.0),
                Frame = rect,
                Colors = new CGColor[] { StartColor.CGColor, EndColor.CGColor }
            };
            Layer.AddSublayer(gradientLayer);
        }
    }
}
