/*
 * Resolves the effective look of a form group. Most getters pair an owner bindable property with a
 * fixed or theme fallback, while the header font family and attributes are read straight from the
 * element. The theme colors are fetched on each read, so they follow the current ThemeManager
 * scheme.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class FormGroupItemActualAppearance : ActualAppearanceBase {
        internal FormGroupItemActualAppearance(IAppearanceOwner owner) : base(owner) { }

        /// <summary>
        /// The default padding leaves out the bottom edge: 10 on the left, top and right, and 0 at
        /// the bottom.
        /// </summary>
        public Thickness Padding { get { return GetValue<Thickness>(Layout.PaddingProperty, new Thickness(10, 10, 10, 0)); } }

        public double HeaderFontSize { get { return GetValue(FormGroupItem.HeaderFontSizeProperty, 16.0d); } }
        /// <summary>
        /// Has no fallback; it returns whatever value the element holds for the property.
        /// </summary>
        public string HeaderFontFamily { get { return (string)Element.GetValue(FormGroupItem.HeaderFontFamilyProperty); } }
        public FontAttributes HeaderFontAttributes { get { return (FontAttributes)Element.GetValue(FormGroupItem.HeaderFontAttributesProperty); } }
        public Microsoft.Maui.Graphics.Color HeaderColor { get { return GetValue(FormGroupItem.HeaderColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
        public Thickness HeaderMargin { get { return GetValue(FormGroupItem.HeaderMarginProperty, Thickness.Zero); } }
        public Microsoft.Maui.Graphics.Color SeparatorColor { get { return GetValue(FormGroupItem.SeparatorColorProperty, ThemeManager.Theme.Scheme.OutlineVariant); } }
        public double SeparatorThickness { get { return GetValue(FormGroupItem.SeparatorThicknessProperty, 1d); } }
        public double ItemSpacing { get { return GetValue(FormGroupItem.ItemSpacingProperty, 0d); } }
    }
}
