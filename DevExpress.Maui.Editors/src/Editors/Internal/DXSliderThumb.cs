/*
 * A slider thumb border that owns the value tooltip. In on-drag mode it shows the tooltip while
 * pressed and hides it on release.
 */
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
    class DXSliderThumb : DXBorder {
        DXSliderTooltip tooltip;
        SliderTooltipShowMode tooltipShowMode;
        bool isPressed;
        public DXSliderThumb(View popupBasis) {
            // One below int.MaxValue keeps the thumb above tickmarks (MaxValue - 2) and tracks
            // (MaxValue - 3).
            ZIndex = int.MaxValue - 1;
            tooltip = new DXSliderTooltip(popupBasis, this);
        }
        protected internal SliderTooltipShowMode TooltipShowMode {
            get { return tooltipShowMode; }
            set { tooltipShowMode = value; }
        }
        protected internal bool IsPressed {
            get { return isPressed; }
            set {
                // The change check keeps repeated assignments from showing or hiding the tooltip
                // again. Other show modes leave the tooltip alone here.
                if (isPressed != value) {
                    isPressed = value;
                    if (tooltipShowMode == SliderTooltipShowMode.OnDrag) {
                        if (isPressed) {
                            tooltip.Show();
                        } else {
                            tooltip.Hide();
                        }
                    }
                }
            }
        }
        protected internal DXSliderTooltip Tooltip {
            get { return tooltip; }
        }
    }
}
