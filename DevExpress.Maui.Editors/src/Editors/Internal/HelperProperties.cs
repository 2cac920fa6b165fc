/*
 * Shared sentinel Thickness and CornerRadius values with every side set to -1.
 */
using Microsoft.Maui;
namespace DevExpress.Maui.Editors.Internal {
    static class DXThickness {
        public static Thickness NullThickness = new Thickness(-1);
    }
    static class DXCornerRadius {
        public static CornerRadius NullCornerRadius = new CornerRadius(-1);
    }
}
