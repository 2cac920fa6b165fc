/*
 * Adds drop-down list colors, font size and item padding to the shared editor appearance for
 * editors that show a list of items. Colors fall back to theme scheme roles; font attributes and
 * family are read straight from the editor.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public abstract class ItemsEditBaseActualAppearance : EditBaseActualAppearance {
        protected ItemsEditBaseActualAppearance(EditBase owner) : base(owner) { }
        protected override ItemsEditBase Element => (ItemsEditBase)base.Element;

        /// <summary>
        /// One static Thickness shared by all instances: 16 on the left and 8 on the top, right and
        /// bottom.
        /// </summary>
        static readonly Thickness DefaultDropDownItemPadding = new Thickness(16, 8, 8, 8);
        public Color DropDownBackgroundColor => GetValue(ItemsEditBase.DropDownBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);
        public Color DropDownItemTextColor => GetValue(ItemsEditBase.DropDownItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color DropDownSelectedItemBackgroundColor => GetValue(ItemsEditBase.DropDownSelectedItemBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerHighest);
        public Color DropDownSelectedItemTextColor => GetValue(ItemsEditBase.DropDownSelectedItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public double DropDownItemFontSize => GetValue(ItemsEditBase.DropDownItemFontSizeProperty, 16d);
        public Thickness DropDownItemPadding => GetValue(ItemsEditBase.DropDownItemPaddingProperty, DefaultDropDownItemPadding);
        /// <summary>
        /// These two are passed through from the editor's own properties with no GetValue fallback,
        /// so whatever the editor holds, including null for the family, is returned as is.
        /// </summary>
        public FontAttributes DropDownItemFontAttributes => Element.DropDownItemFontAttributes;
        public string DropDownItemFontFamily => Element.DropDownItemFontFamily;
    }
}
