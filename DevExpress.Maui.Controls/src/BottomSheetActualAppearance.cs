using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// The values the sheet is drawn with: what the user set, else the theme's sheet colours and
    /// the 28 corner radius of a Material bottom sheet.
    /// </summary>
    public class BottomSheetActualAppearance : ActualAppearanceBase {
        internal BottomSheetActualAppearance(BottomSheet owner) : base(owner) { }
        protected override BottomSheet Element => (BottomSheet)base.Element;
        public Color BackgroundColor => GetValue(VisualElement.BackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerLow);
        public Color GrabberColor => GetValue(BottomSheet.GrabberColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public double CornerRadius => GetValue(BottomSheet.CornerRadiusProperty, 28.0);
        public Thickness Padding => GetValue(BottomSheet.PaddingProperty, Thickness.Zero);
    }
}
