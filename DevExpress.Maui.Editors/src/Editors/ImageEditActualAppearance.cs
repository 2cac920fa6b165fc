using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The values an image editor's crop frame is drawn with: a property set on the ImageEdit wins,
    /// otherwise the theme's color or the default frame is used.
    /// </summary>
    public class ImageEditActualAppearance : ActualAppearanceBase {
        internal ImageEditActualAppearance(ImageEdit owner) : base(owner) { }
        public Color CropAreaBorderColor => GetValue(ImageEdit.CropAreaBorderColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color ScrimColor => GetValue(ImageEdit.ScrimColorProperty, Colors.Black.WithAlpha(0.5f));
        public int CropAreaBorderThickness => GetValue(ImageEdit.CropAreaBorderThicknessProperty, 2);
        public int CropAreaOffset => GetValue(ImageEdit.CropAreaOffsetProperty, 16);
    }
}
