using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// The values a DXPopup is drawn with: what the user set, else a Material menu's look (theme
    /// surface, 4 corner radius, a black shadow and a translucent black scrim).
    /// </summary>
    public class DXPopupActualAppearance : ActualAppearanceBase {
        internal DXPopupActualAppearance(DXPopup owner) : base(owner) { }
        protected override DXPopup Element => (DXPopup)base.Element;
        public Color BackgroundColor => GetValue(VisualElement.BackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);
        public CornerRadius CornerRadius => GetValue(DXPopup.CornerRadiusProperty, new CornerRadius(4));
        public double PlacementVerticalThreshold => GetValue(DXPopup.PlacementVerticalThresholdProperty, 0.0);
        public Color ShadowColor => GetValue(DXPopup.ShadowColorProperty, Colors.Black);
        public double ShadowRadius => GetValue(DXPopup.ShadowRadiusProperty, 8.0);
        public double ShadowHorizontalOffset => GetValue(DXPopup.ShadowHorizontalOffsetProperty, 0.0);
        public double ShadowVerticalOffset => GetValue(DXPopup.ShadowVerticalOffsetProperty, 2.0);
        public Color ScrimColor => GetValue(DXPopup.ScrimColorProperty, Colors.Black.WithAlpha(0.32f));
        public TimeSpan AnimationDuration => GetValue(DXPopup.AnimationDurationProperty, TimeSpan.FromMilliseconds(250));
    }
}
